using System.Drawing;

namespace torneTec.Visualization.PropertyGrid.Example
{
    /// <summary>
    /// A switch of a lamp shown in a button cell: the cell says On or Off, a press flips it, and a
    /// press on a mixed selection switches every selected lamp on.
    /// </summary>
    public class ToggleProvider : ButtonCellConfigProviderBase
    {
        #region members
        static Image m_OnImage = DrawImage(Color.Gold, Color.Gold);
        static Image m_OffImage = DrawImage(Color.DimGray, Color.DimGray);
        static Image m_HalfImage = DrawImage(Color.Gold, Color.DimGray);
        bool m_On;
        #endregion

        #region Construction

        public ToggleProvider(bool on, ButtonContentStyles style, ButtonAlignmentConstants alignment)
        {
            m_On = on;
            _ButtonStyle = style;
            _ButtonAlignment = alignment;
            _ButtonText = ResourceProvider.GetString("ToggleCaption", "torneTec.Visualization.PropertyGrid.Example.Strings", "torneTec.Visualization.PropertyGrid.Example");
            TriStateImage = m_HalfImage;
            ShowState();
        }

        #endregion //Construction

        #region methods

        public override void OnButtonPressed(bool isTriState)
        {
            m_On = isTriState || !m_On;
            ShowState();
        }

        /// <summary>
        /// Sets the cell text and the image to the state of the switch
        /// </summary>
        void ShowState()
        {
            _Text = m_On ? "On" : "Off";
            _Image = m_On ? m_OnImage : m_OffImage;
        }

        /// <summary>
        /// Draws a 16x16 lamp image, its left and right half in the given colors
        /// </summary>
        static Image DrawImage(Color left, Color right)
        {
            Bitmap image = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(image))
            using (Brush leftBrush = new SolidBrush(left))
            using (Brush rightBrush = new SolidBrush(right))
            {
                graphics.FillPie(leftBrush, 1, 1, 14, 14, 90, 180);
                graphics.FillPie(rightBrush, 1, 1, 14, 14, 270, 180);
            }
            return image;
        }

        #endregion //methods
    }
}
