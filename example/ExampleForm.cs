/*
 * Builds a window of stacked rows, each a caption label beside a ButtonCellControl bound by name
 * to a property of one or two Lamp objects, and a label below them that reports the last
 * ButtonPressed. AddCell places each row at m_NextTop and then advances it, so the pressed label
 * must be created after the last row.
 */
using System.Drawing;
using System.Windows.Forms;

namespace torneTec.Visualization.PropertyGrid.Example
{
    /// <summary>
    /// The example's window: labelled button cells of two lamps and a label that shows each press
    /// </summary>
    public class ExampleForm : Form
    {
        #region members
        Label m_PressedLabel;
        /// <summary>
        /// Top of the next row in pixels. It starts at 12 and grows by 36 per AddCell, so after
        /// four rows it is 156 and the pressed label lands at 164.
        /// </summary>
        int m_NextTop = 12;
        #endregion

        #region Construction

        public ExampleForm()
        {
            Text = "Button cells";
            ClientSize = new Size(440, 190);

            Lamp kitchen = new Lamp(true);
            Lamp hall = new Lamp(false);
            AddCell("Power, one lamp (TextOnButton)", "Power", kitchen);
            // Passing both lamps makes a mixed selection, because kitchen starts on and hall off,
            // so their Light configurations differ.
            AddCell("Light, two lamps that differ", "Light", kitchen, hall);
            AddCell("Locked, read only", "Locked", kitchen);
            AddCell("Mode, one lamp (DropDown)", "Mode", kitchen);

            // The handlers added by AddCell read this field only when a press happens, after the
            // constructor has finished, so it can be created last.
            m_PressedLabel = new Label { Text = "No press yet", Location = new Point(12, m_NextTop + 8), AutoSize = true };
            Controls.Add(m_PressedLabel);
        }

        #endregion //Construction

        #region methods

        /// <summary>
        /// Adds a labelled cell of a property of the given objects below the previous one
        /// </summary>
        void AddCell(string caption, string propertyName, params object[] selectedObjects)
        {
            // The caption sits 4 pixels below the cell's top.
            Controls.Add(new Label { Text = caption, Location = new Point(12, m_NextTop + 4), AutoSize = true });

            ButtonCellControl cell = new ButtonCellControl
            {
                Location = new Point(230, m_NextTop),
                Size = new Size(198, 24),
                BackColor = SystemColors.Window,
                PropertyName = propertyName,
                SelectedObjects = selectedObjects,
            };
            // The anonymous method captures propertyName, so each cell reports its own property.
            cell.ButtonPressed += delegate(bool isTriState)
            {
                m_PressedLabel.Text = propertyName + ": ButtonPressed, isTriState = " + isTriState;
            };
            Controls.Add(cell);
            m_NextTop += 36;
        }

        #endregion //methods
    }
}
