using System.Collections.Generic;
using System.Drawing;

namespace torneTec.Visualization.PropertyGrid.Tests
{
    /// <summary>
    /// Button configuration of the tests: every member is settable, and each press is recorded
    /// </summary>
    public class TestProvider : ButtonCellConfigProviderBase
    {
        #region members
        List<bool> m_Presses = new List<bool>();
        #endregion

        #region properties

        public string Text { set { _Text = value; } }
        public string ButtonText { set { _ButtonText = value; } }
        public bool Enabled { set { _ButtonEnabled = value; } }
        public bool Active { set { _Active = value; } }
        public bool AlwaysAllowed { set { _ButtonPressAlwaysAllowed = value; } }
        public ButtonAlignmentConstants Alignment { set { _ButtonAlignment = value; } }
        public ButtonContentStyles Style { set { _ButtonStyle = value; } }
        public Image Image { set { _Image = value; } }
        public Image TriState { set { TriStateImage = value; } }

        /// <summary>
        /// Gets the isTriState of every press, in order
        /// </summary>
        public List<bool> Presses
        {
            get { return m_Presses; }
        }

        #endregion

        public override void OnButtonPressed(bool isTriState)
        {
            m_Presses.Add(isTriState);
        }
    }
}
