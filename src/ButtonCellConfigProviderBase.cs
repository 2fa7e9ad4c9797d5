using System.Drawing;

namespace torneTec.Visualization.PropertyGrid
{
    /// <summary>
    /// What one selected object says about its cell and the cell's button. An object exposes it as the
    /// value of the property that the cell shows; a derived class sets the configuration and acts on
    /// its own object when the button is pressed.
    /// </summary>
    public abstract class ButtonCellConfigProviderBase
    {
        #region members
        string m_Text = "";
        string m_ButtonText = "";
        bool m_ButtonEnabled = true;
        bool m_Active = true;
        bool m_ButtonPressAlwaysAllowed = false;
        ButtonAlignmentConstants m_ButtonAlignment = ButtonAlignmentConstants.Right;
        ButtonContentStyles m_ButtonStyle = ButtonContentStyles.TextOnButton;
        Image m_Image;
        Image m_TriStateImage;
        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the text of the cell
        /// </summary>
        public string _Text
        {
            get { return m_Text; }
            protected set { m_Text = value; }
        }

        /// <summary>
        /// Gets or sets the caption of the button
        /// </summary>
        public string _ButtonText
        {
            get { return m_ButtonText; }
            protected set { m_ButtonText = value; }
        }

        /// <summary>
        /// Gets or sets if the button is enabled
        /// </summary>
        public bool _ButtonEnabled
        {
            get { return m_ButtonEnabled; }
            protected set { m_ButtonEnabled = value; }
        }

        /// <summary>
        /// Gets or sets if the button is active; an inactive button draws its image disabled
        /// </summary>
        public bool _Active
        {
            get { return m_Active; }
            protected set { m_Active = value; }
        }

        /// <summary>
        /// Gets or sets if the button may be pressed even when the property is read only
        /// </summary>
        public bool _ButtonPressAlwaysAllowed
        {
            get { return m_ButtonPressAlwaysAllowed; }
            protected set { m_ButtonPressAlwaysAllowed = value; }
        }

        /// <summary>
        /// Gets or sets the position of the button in the cell
        /// </summary>
        public ButtonAlignmentConstants _ButtonAlignment
        {
            get { return m_ButtonAlignment; }
            protected set { m_ButtonAlignment = value; }
        }

        /// <summary>
        /// Gets or sets what the button shows
        /// </summary>
        public ButtonContentStyles _ButtonStyle
        {
            get { return m_ButtonStyle; }
            protected set { m_ButtonStyle = value; }
        }

        /// <summary>
        /// Gets or sets the image of the button
        /// </summary>
        public Image _Image
        {
            get { return m_Image; }
            protected set { m_Image = value; }
        }

        /// <summary>
        /// Gets or sets the image the button shows while the selected objects' configurations differ
        /// </summary>
        public Image TriStateImage
        {
            get { return m_TriStateImage; }
            protected set { m_TriStateImage = value; }
        }

        #endregion //properties

        #region methods

        /// <summary>
        /// Compares the configuration with the one of another selected object
        /// </summary>
        /// <param name="other">Configuration of another selected object</param>
        /// <returns>0 if both show the same configuration, 1 otherwise</returns>
        public int CompareTo(ButtonCellConfigProviderBase other)
        {
            bool equal = m_Text == other._Text && m_ButtonText == other._ButtonText
                && m_ButtonEnabled == other._ButtonEnabled && m_Active == other._Active
                && m_ButtonPressAlwaysAllowed == other._ButtonPressAlwaysAllowed
                && m_ButtonAlignment == other._ButtonAlignment && m_ButtonStyle == other._ButtonStyle
                && m_Image == other._Image;

            return equal ? 0 : 1;
        }

        /// <summary>
        /// Acts on the selected object when the button of its cell is pressed
        /// </summary>
        /// <param name="isTriState">True when the selected objects' configurations differ</param>
        public abstract void OnButtonPressed(bool isTriState);

        #endregion //methods
    }
}
