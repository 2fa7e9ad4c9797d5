/*
 * Gives each lamp four get-only ToggleProvider properties that a ButtonCellControl finds by name.
 * Each provider starts in the lamp's state and has its own button style and alignment.
 */
using System.ComponentModel;

namespace torneTec.Visualization.PropertyGrid.Example
{
    /// <summary>
    /// A selected object of the example: a lamp whose switches are shown in button cells, one
    /// button style each
    /// </summary>
    public class Lamp
    {
        #region members
        ToggleProvider m_Power;
        ToggleProvider m_Light;
        ToggleProvider m_Mode;
        ToggleProvider m_Locked;
        #endregion

        #region Construction

        public Lamp(bool on)
        {
            m_Power = new ToggleProvider(on, ButtonContentStyles.TextOnButton, ButtonAlignmentConstants.Right);
            m_Light = new ToggleProvider(on, ButtonContentStyles.ImageOnButton, ButtonAlignmentConstants.Left);
            m_Mode = new ToggleProvider(on, ButtonContentStyles.DropDown, ButtonAlignmentConstants.Right);
            // Locked has the same style and alignment as Power; only the attribute on its property
            // sets them apart.
            m_Locked = new ToggleProvider(on, ButtonContentStyles.TextOnButton, ButtonAlignmentConstants.Right);
        }

        #endregion //Construction

        #region properties

        public ToggleProvider Power
        {
            get { return m_Power; }
        }

        public ToggleProvider Light
        {
            get { return m_Light; }
        }

        public ToggleProvider Mode
        {
            get { return m_Mode; }
        }

        /// <summary>
        /// PropertyHolder reads this attribute to treat the Locked cell as read only; the missing
        /// setter alone would not make it so.
        /// </summary>
        [ReadOnly(true)]
        public ToggleProvider Locked
        {
            get { return m_Locked; }
        }

        #endregion //properties
    }
}
