/*
 * Drives ButtonCellControl without a shown window by calling its protected paint, mouse and key
 * methods through reflection. Each test then checks what every TestProvider recorded in Presses,
 * what ButtonPressed reported, and which pixels were painted. Every cell is 200x20 and shows the
 * Button property, so x=190 falls where the tests expect a right-aligned button and x=8 near the
 * left edge. Selected objects are Item or ReadOnlyItem wrappers, giving single and mixed
 * selections, read-only properties, disabled or inactive providers, and a missing provider.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace torneTec.Visualization.PropertyGrid.Tests
{
    public class ButtonCellControlTests
    {
        #region helpers

        /// <summary>
        /// A 200x20 cell of the Button property of the objects; it records every ButtonPressed
        /// </summary>
        static ButtonCellControl Cell(List<bool> raised, params object[] objects)
        {
            // Size is set first, so ReloadProviders hands the helper 200x20 bounds. PropertyName
            // is set before SelectedObjects, and only the second reload, with both set, passes
            // HasProviders.
            ButtonCellControl cell = new ButtonCellControl { Size = new Size(200, 20), PropertyName = "Button", SelectedObjects = objects };
            // List<bool>.Add fits ButtonPressedEventHandler, so each raise appends its isTriState
            // to the list.
            cell.ButtonPressed += raised.Add;
            return cell;
        }

        /// <summary>
        /// Calls one of the control's protected event methods, as Windows Forms does
        /// </summary>
        static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up on Control by its parameter type, for example OnMouseDown
            // with MouseEventArgs. Invoking it through reflection still dispatches to
            // ButtonCellControl's override.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        /// <summary>
        /// Press at x and release at upX, both at y=10, the middle of the 20-pixel height.
        /// Different values test a release made away from the press point.
        /// </summary>
        static void Click(Control control, int x, int upX)
        {
            Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, 10, 0));
            Raise(control, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, upX, 10, 0));
        }

        static Bitmap Paint(Control control)
        {
            Bitmap bitmap = new Bitmap(control.Width, control.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                // Clearing to white first means NotWhite counts only what OnPaint drew.
                graphics.Clear(Color.White);
                Raise(control, "OnPaint", new PaintEventArgs(graphics, control.ClientRectangle));
            }
            return bitmap;
        }

        /// <summary>
        /// Counts matching pixels in columns fromX up to but not including toX, over the full
        /// height.
        /// </summary>
        static int CountPixels(Bitmap bitmap, int fromX, int toX, Func<Color, bool> match)
        {
            int count = 0;
            for (int x = fromX; x < toX; x++)
                for (int y = 0; y < bitmap.Height; y++)
                    if (match(bitmap.GetPixel(x, y)))
                        count++;
            return count;
        }

        static bool NotWhite(Color c)
        {
            // Compares ARGB values because Color equality also compares names, and GetPixel
            // returns unnamed colors.
            return c.ToArgb() != Color.White.ToArgb();
        }

        /// <summary>
        /// A 10x10 solid image, so a test can look for its exact color in a drawing.
        /// </summary>
        static Bitmap Filled(Color color)
        {
            Bitmap bitmap = new Bitmap(10, 10);
            using (Graphics graphics = Graphics.FromImage(bitmap))
                graphics.Clear(color);
            return bitmap;
        }

        static TestProvider DropDown()
        {
            return new TestProvider { Style = ButtonContentStyles.DropDown };
        }

        #endregion

        [Fact]
        public void MousePressOnTheButton_TellsTheProviderAndRaisesButtonPressedOnce()
        {
            TestProvider provider = DropDown();
            List<bool> raised = new List<bool>();

            // Press and release both land at 190. With one provider nothing can differ, so one
            // press with isTriState false is expected.
            Click(Cell(raised, new Item(provider)), 190, 190);

            Assert.Equal(new[] { false }, provider.Presses);
            Assert.Equal(new[] { false }, raised);
        }

        [Fact]
        public void Paint_DrawsTheTextAndTheButtonAtTheRightEdge()
        {
            TestProvider provider = new TestProvider { Text = "Cell text", ButtonText = "Press" };

            Bitmap drawn = Paint(Cell(new List<bool>(), new Item(provider)));

            // The text is expected somewhere in columns 0-59 and the button in columns 196-199. A
            // cell with no providers skips the helper in OnPaint, so every pixel stays white.
            Assert.NotEqual(0, CountPixels(drawn, 0, 60, NotWhite));
            Assert.NotEqual(0, CountPixels(drawn, 196, 200, NotWhite));
            Assert.Equal(0, CountPixels(Paint(new ButtonCellControl { Size = new Size(200, 20) }), 0, 200, NotWhite));
        }

        [Fact]
        public void MixedSelection_ShowsNoTextAndTheTriStateImageAndPressesAsTriState()
        {
            Bitmap image = Filled(Color.Blue);
            Bitmap triState = Filled(Color.Red);
            // The two providers differ only in Text, so CompareTo returns 1 and the selection is
            // mixed. They share the blue image and the red tri-state image.
            TestProvider[] providers = new[] { "On", "Off" }.Select(text => new TestProvider
            {
                Text = text,
                Style = ButtonContentStyles.ImageOnButton,
                Image = image,
                TriState = triState,
            }).ToArray();
            List<bool> raised = new List<bool>();
            ButtonCellControl cell = Cell(raised, new Item(providers[0]), new Item(providers[1]));

            Bitmap drawn = Paint(cell);
            Click(cell, 190, 190);

            // A mixed selection is expected to draw no text in columns 0-179 and to show red, not
            // blue, in the button area. Each provider and the event are expected to get isTriState
            // true.
            Assert.Equal(0, CountPixels(drawn, 0, 180, NotWhite));
            Assert.NotEqual(0, CountPixels(drawn, 180, 200, c => c.ToArgb() == Color.Red.ToArgb()));
            Assert.Equal(0, CountPixels(drawn, 180, 200, c => c.ToArgb() == Color.Blue.ToArgb()));
            Assert.Equal(new[] { true }, providers[0].Presses);
            Assert.Equal(new[] { true }, providers[1].Presses);
            Assert.Equal(new[] { true }, raised);
        }

        [Fact]
        public void ReleasingOffTheButton_CancelsThePress()
        {
            TestProvider provider = DropDown();

            // The release at x=50 lies off the button, so no press is expected.
            Click(Cell(new List<bool>(), new Item(provider)), 190, 50);

            Assert.Empty(provider.Presses);
        }

        [Fact]
        public void SpaceDownAndUp_Presses_ShiftSpaceDoesNot()
        {
            TestProvider provider = DropDown();
            ButtonCellControl cell = Cell(new List<bool>(), new Item(provider));

            Raise(cell, "OnKeyDown", new KeyEventArgs(Keys.Space));
            Raise(cell, "OnKeyUp", new KeyEventArgs(Keys.Space));
            // Shift | Space carries the modifier in KeyData and is expected to be ignored, leaving
            // the one press from the plain Space pair.
            Raise(cell, "OnKeyDown", new KeyEventArgs(Keys.Shift | Keys.Space));
            Raise(cell, "OnKeyUp", new KeyEventArgs(Keys.Shift | Keys.Space));

            Assert.Equal(new[] { false }, provider.Presses);
        }

        [Fact]
        public void ReadOnlyProperty_IgnoresPressesUnlessEveryProviderAllowsPressingAlways()
        {
            TestProvider locked = DropDown();
            TestProvider allowed = new TestProvider { Style = ButtonContentStyles.DropDown, AlwaysAllowed = true };
            TestProvider mixedAllowed = new TestProvider { Style = ButtonContentStyles.DropDown, AlwaysAllowed = true };
            TestProvider mixedLocked = DropDown();

            // Three read-only cells: a lone provider without AlwaysAllowed, a lone one with it,
            // and a pair where only one allows. Only the second cell is expected to press.
            Click(Cell(new List<bool>(), new ReadOnlyItem { Button = locked }), 190, 190);
            Click(Cell(new List<bool>(), new ReadOnlyItem { Button = allowed }), 190, 190);
            Click(Cell(new List<bool>(), new ReadOnlyItem { Button = mixedAllowed }, new ReadOnlyItem { Button = mixedLocked }), 190, 190);

            Assert.Empty(locked.Presses);
            Assert.Single(allowed.Presses);
            Assert.Empty(mixedAllowed.Presses);
        }

        [Fact]
        public void ProviderNotEnabledOrNotActive_IgnoresPresses()
        {
            TestProvider disabled = new TestProvider { Style = ButtonContentStyles.DropDown, Enabled = false };
            TestProvider inactive = new TestProvider { Style = ButtonContentStyles.DropDown, Active = false };
            TestProvider enabledBesideDisabled = DropDown();

            Click(Cell(new List<bool>(), new Item(disabled)), 190, 190);
            Click(Cell(new List<bool>(), new Item(inactive)), 190, 190);
            // The enabled provider beside a disabled one gets no press either, so one disabled
            // provider blocks the whole selection.
            Click(Cell(new List<bool>(), new Item(enabledBesideDisabled), new Item(new TestProvider { Style = ButtonContentStyles.DropDown, Enabled = false })), 190, 190);

            Assert.Empty(disabled.Presses);
            Assert.Empty(inactive.Presses);
            Assert.Empty(enabledBesideDisabled.Presses);
        }

        [Fact]
        public void ObjectWithoutAProvider_DrawsAndIgnoresPresses()
        {
            TestProvider besideNone = new TestProvider();

            // Item(null) makes the property's value null. Both cells are expected to paint, track
            // a hover and take a click at x=198 without throwing, and the real provider beside the
            // null gets no press.
            foreach (ButtonCellControl cell in new[] { Cell(new List<bool>(), new Item(null)), Cell(new List<bool>(), new Item(besideNone), new Item(null)) })
            {
                Paint(cell);
                Raise(cell, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 198, 10, 0));
                Click(cell, 198, 198);
            }

            Assert.Empty(besideNone.Presses);
        }

        [Fact]
        public void LeftAlignment_PutsTheButtonAtTheCellsLeft()
        {
            TestProvider provider = new TestProvider { Style = ButtonContentStyles.DropDown, Alignment = ButtonAlignmentConstants.Left };
            ButtonCellControl cell = Cell(new List<bool>(), new Item(provider));

            // With Left alignment, the click at 190 is expected to miss and the one at 8 to hit,
            // giving exactly one press.
            Click(cell, 190, 190);
            Click(cell, 8, 8);

            Assert.Single(provider.Presses);
        }
    }
}
