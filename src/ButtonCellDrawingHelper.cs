using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Diagnostics.CodeAnalysis;

namespace torneTec.Visualization.PropertyGrid
{
    /// <summary>
    /// Draws one property-grid cell as text plus a button, tracks hover and press state from mouse
    /// and keyboard, and forwards a press to every selected object's button configuration. The
    /// provider array has one entry per selected object, and entry 0 decides style, alignment and
    /// image.
    /// </summary>
    internal class ButtonCellDrawingHelper
    {
        #region members
        ButtonCellConfigProviderBase[] m_ButtonProviders = null;
        Rectangle m_ButtonRect;
        Rectangle m_TextRect;
        Rectangle m_CellBounds;
        Control m_Owner;
        PushButtonState m_ButtonState = PushButtonState.Normal;
        StringFormat m_StringFormat;
        bool m_ButtonIsPressed = false;
        bool m_ButtonEnabled = true;
        IPropertyHolder m_PropertyHolder;
        #endregion
        [SuppressMessage("Microsoft.Maintainability", "CA1500:VariableNamesShouldNotMatchFieldNames", MessageId = "value", Scope = "member", Target = "torneTec.Visualization.PropertyGrid.ButtonCellDrawingHelper.#ButtonPressed")]
        public event ButtonPressedEventHandler ButtonPressed;

        #region Construction

        public ButtonCellDrawingHelper()
        {
            m_StringFormat = new StringFormat();
            m_StringFormat.Alignment = StringAlignment.Center;
            m_StringFormat.LineAlignment = StringAlignment.Center;
            m_StringFormat.FormatFlags = StringFormatFlags.NoWrap;
        }

        #endregion //Construction

        #region properties

        /// <summary>
        /// Gets a value determining if the associated button of the selected cell(s) are in the tristate value (more than one object selected and button conigurations are not equal for the objects)
        /// </summary>
        bool IsButtonInTristate
        {
            get
            {
                bool result = false;
                if (m_ButtonProviders != null)
                {
                    // Starts at 1 because every provider is compared against the first one. The
                    // loop stops at the first difference, and a single provider is never in
                    // tristate.
                    for (int i = 1; i < m_ButtonProviders.Length && !result; i++)
                    {
                        if (m_ButtonProviders[i] == null || m_ButtonProviders[0].CompareTo(m_ButtonProviders[i]) != 0)
                            result = true;
                    }
                }
                return result;
            }
        }

        public bool IsCellReadOnly
        {
            get { return m_PropertyHolder.IsReadOnlyByDependencies; }
        }

        /// <summary>
        /// Gets or sets a value if the Button is enabled
        /// </summary>
        public bool ButtonEnabled
        {
            get { return m_ButtonEnabled; }
            set { m_ButtonEnabled = value; }
        }

        //Internal ownding control
        public Control OwningControl
        {
            set { m_Owner = value; }
        }

        /// <summary>
        /// Sets the bounds of the whole cell and invokes a calculation of the alignments
        /// of the cell text content 
        /// </summary>
        public Rectangle CellBounds
        {
            set
            {
                m_CellBounds = value;

                CalculateExtents();
            }
        }

        /// <summary>
        /// Gets the text of the cell
        /// </summary>
        public string CellText
        {
            get
            {
                string result = "";
                if (m_ButtonProviders != null && m_ButtonProviders[0] != null)
                {
                    // With several selected objects, differing texts give an empty string instead
                    // of the first object's text. That is how a mixed selection shows up in the
                    // cell.
                    result = m_ButtonProviders[0]._Text;
                    bool setResult = true;
                    for (int i = 1; i < m_ButtonProviders.Length && setResult != false; i++)
                    {
                        if (m_ButtonProviders[i] == null || result.CompareTo(m_ButtonProviders[i]._Text) != 0)
                        {
                            result = "";
                            setResult = false;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the text of the button in the cell
        /// </summary>
        public string ButtonText
        {
            get
            {
                string result = "";

                if (m_ButtonProviders != null && m_ButtonProviders[0] != null)
                {
                    // As with the cell text, the button caption becomes empty as soon as two
                    // selected objects disagree.
                    result = m_ButtonProviders[0]._ButtonText;

                    bool setResult = true;
                    for (int i = 1; i < m_ButtonProviders.Length && setResult != false; i++)
                    {
                        if (m_ButtonProviders[i] == null || result.CompareTo(m_ButtonProviders[i]._ButtonText) != 0)
                        {
                            result = "";
                            setResult = false;
                        }
                    }
                }

                return result;
            }
        }

        //Gets if the button may be pressed regardless of the cell is read only of not
        public bool IsButtonPressAlwaysAllowed
        {
            get
            {
                bool result = false;
                if (m_ButtonProviders != null)
                {
                    // The flag holds only when all providers agree on true. A mix counts as not
                    // allowed, so a read-only cell stays locked for a mixed selection.
                    result = m_ButtonProviders[0]._ButtonPressAlwaysAllowed;

                    bool setResult = true;
                    for (int i = 1; i < m_ButtonProviders.Length && setResult != false; i++)
                    {
                        if (result != m_ButtonProviders[i]._ButtonPressAlwaysAllowed)
                        {
                            setResult = false;
                            result = false;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets if the button is enabled
        /// </summary>
        public bool IsButtonEnabled
        {
            get
            {
                // With no providers the button counts as enabled. With differing settings it
                // counts as disabled.
                bool result = true;

                if (m_ButtonProviders != null)
                {
                    result = m_ButtonProviders[0]._ButtonEnabled;

                    bool setResult = true;
                    for (int i = 1; i < m_ButtonProviders.Length && setResult != false; i++)
                    {
                        if (result != m_ButtonProviders[i]._ButtonEnabled)
                        {
                            result = false;
                            setResult = false;
                        }
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Gets if the button is active
        /// </summary>
        public bool IsActive
        {
            get
            {
                // With no providers the button counts as active. A mix of active and inactive
                // providers is treated as inactive.
                bool result = true;
                if (m_ButtonProviders != null)
                {
                    result = m_ButtonProviders[0]._Active;
                    bool setResult = true;
                    for (int i = 1; i < m_ButtonProviders.Length && setResult != false; i++)
                    {
                        if (m_ButtonProviders[i] == null || result != m_ButtonProviders[i]._Active)
                        {
                            result = false;
                            setResult = false;
                        }
                    }

                }
                return result;
            }
        }

        /// <summary>
        /// Gets the alignment of the button in the cell
        /// </summary>
        public ButtonAlignmentConstants ButtonAlignment
        {
            get
            {
                // Falls back to Right alignment when no providers are loaded. CalculateExtents
                // depends on this while providers are reset.
                ButtonAlignmentConstants result = ButtonAlignmentConstants.Right;

                if (m_ButtonProviders != null && m_ButtonProviders.Length > 0 && m_ButtonProviders[0] != null)
                {
                    result = m_ButtonProviders[0]._ButtonAlignment;
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the bounds of the button in the cell
        /// </summary>
        public Rectangle ButtonBounds
        {
            get { return m_ButtonRect; }
            set { m_ButtonRect = value; }
        }

        /// <summary>
        /// Gets the bounds of the cell's text
        /// </summary>
        public Rectangle TextBounds
        {
            get { return m_TextRect; }
            set { m_TextRect = value; }
        }

        public Color ForeColor
        {
            get
            {
                if (m_PropertyHolder.IsReadOnlyByDependencies)
                    return SystemColors.GrayText;
                else
                    return SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Gets or sets the state of the button
        /// </summary>
        public System.Windows.Forms.VisualStyles.PushButtonState ButtonState
        {
            get
            {
                // The stored state is overridden at read time, so a disabled configuration always
                // paints as Disabled, whatever the mouse did last.
                PushButtonState state = m_ButtonState;

                if (IsButtonDisabled)
                    state = PushButtonState.Disabled;

                return state;
            }
            set
            {
                // Invalidates only when the state really changes, so the constant MouseMove calls
                // do not cause repaints.
                if (m_ButtonState != value)
                {
                    m_ButtonState = value;
                    // The owner may not be set yet. In that case the state is stored but nothing
                    // is repainted.
                    if (m_Owner != null)
                        m_Owner.Invalidate(m_CellBounds);
                }
            }
        }

        /// <summary>
        /// Gets if the button is diabled when created, 
        /// e.g. if button is readonly or if the button is disabled by configuration
        /// </summary>
        bool IsButtonDisabled
        {
            get
            {
                bool result = false;

                // An object without a provider disables the button; it is checked first, before the
                // flags read the providers. Read-only blocks the button only when the providers do
                // not all allow pressing. The array must be non-null before any mouse, key or
                // paint call.
                if (Array.IndexOf(m_ButtonProviders, null) >= 0 || !IsButtonEnabled || !IsActive || (!IsButtonPressAlwaysAllowed && m_PropertyHolder.IsReadOnlyByDependencies))
                    result = true;

                return result;
            }
        }

        /// <summary>
        /// Gets the button's visual style
        /// </summary>
        private ButtonContentStyles ButtonStyle
        {
            get
            {
                // Only the first provider decides the style, even when the selection is mixed. The
                // property requires a non-empty provider array; without a first provider the
                // style is a provider's default, TextOnButton.
                return m_ButtonProviders[0] != null ? m_ButtonProviders[0]._ButtonStyle : ButtonContentStyles.TextOnButton;
            }
        }

        /// <summary>
        /// Gets the Visual Style of the PushButton in the cell
        /// </summary>
        private VisualStyleElement VisualStyleElement
        {
            get
            {
                // Maps the push-button state to a themed element. Normal, and any unlisted state,
                // fall back to the Normal element.
                VisualStyleElement visualStyles = VisualStyleElement.Button.PushButton.Normal;

                switch (ButtonState)
                {
                    case PushButtonState.Disabled:
                        visualStyles = VisualStyleElement.Button.PushButton.Disabled;
                        break;
                    case PushButtonState.Hot:
                        visualStyles = VisualStyleElement.Button.PushButton.Hot;
                        break;
                    case PushButtonState.Pressed:
                        visualStyles = VisualStyleElement.Button.PushButton.Pressed;
                        break;
                    default:
                        break;
                }

                return visualStyles;
            }
        }

        /// <summary>
        /// Gets the Visual Style of the Icon in the cell
        /// </summary>
        private VisualStyleElement IconVisualStyleElement
        {
            get
            {
                // Icon buttons use the vertical trackbar thumb element as their themed background
                // in non-normal states.
                VisualStyleElement visualStyles = VisualStyleElement.TrackBar.ThumbVertical.Normal;

                switch (ButtonState)
                {
                    case PushButtonState.Disabled:
                        visualStyles = VisualStyleElement.TrackBar.ThumbVertical.Disabled;
                        break;
                    case PushButtonState.Hot:
                        visualStyles = VisualStyleElement.TrackBar.ThumbVertical.Hot;
                        break;
                    case PushButtonState.Pressed:
                        visualStyles = VisualStyleElement.TrackBar.ThumbVertical.Pressed;
                        break;
                    default:
                        break;
                }

                return visualStyles;
            }
        }

        /// <summary>
        /// Gets the Visual Style of the DropDown in the cell
        /// </summary>
        private System.Windows.Forms.VisualStyles.ComboBoxState ComboBoxVisualStyle
        {
            get
            {
                System.Windows.Forms.VisualStyles.ComboBoxState visualStyles = System.Windows.Forms.VisualStyles.ComboBoxState.Normal;

                switch (ButtonState)
                {
                    case PushButtonState.Disabled:
                        visualStyles = System.Windows.Forms.VisualStyles.ComboBoxState.Disabled;
                        break;
                    case PushButtonState.Hot:
                        visualStyles = System.Windows.Forms.VisualStyles.ComboBoxState.Hot;
                        break;
                    case PushButtonState.Pressed:
                        visualStyles = System.Windows.Forms.VisualStyles.ComboBoxState.Pressed;
                        break;
                    default:
                        break;
                }

                return visualStyles;
            }
        }

        /// <summary>
        /// Gets the Comboboxs button's State
        /// </summary>
        private System.Windows.Forms.ButtonState ComboBoxState
        {
            get
            {
                // Hot has no counterpart in the classic combo button states, so it is drawn as
                // Normal.
                System.Windows.Forms.ButtonState state = System.Windows.Forms.ButtonState.Normal;

                switch (ButtonState)
                {
                    case PushButtonState.Disabled:
                        state = System.Windows.Forms.ButtonState.Inactive;
                        break;
                    case PushButtonState.Hot:
                        break;
                    case PushButtonState.Pressed:
                        state = System.Windows.Forms.ButtonState.Pushed;
                        break;
                    default:
                        break;
                }

                return state;
            }
        }

        /// <summary>
        /// Gets the configuration providers for the button in the cell
        /// </summary>
        public ButtonCellConfigProviderBase[] ButtonConfigProviders
        {
            get { return m_ButtonProviders; }
        }

        /// <summary>
        /// Gets the Image of the button, depending on the button configurations and state of the button
        /// </summary>
        private Image Image
        {
            get
            {
                Image image = null;

                if (m_ButtonProviders != null && m_ButtonProviders.Length > 0 && m_ButtonProviders[0] != null)
                {
                    // A mixed selection shows the first provider's tristate image instead of its
                    // own image.
                    if (IsButtonInTristate)
                        image = m_ButtonProviders[0].TriStateImage;
                    else
                        image = m_ButtonProviders[0]._Image;
                }

                return image;
            }
        }

        /// <summary>
        /// Gets the width of the Image
        /// </summary>
        private int ImageWidth
        {
            get
            {
                int width = 0;

                if (Image != null)
                    width = Image.Width;

                return width;
            }
        }
        #endregion //properties

        #region methods

        #region initialization

        /// <summary>
        /// Clears all providers
        /// </summary>
        internal void ResetProviders()
        {
            m_PropertyHolder = null;
            if (m_ButtonProviders != null)
            {
                m_ButtonProviders = null;
            }
        }

        /// <summary>
        /// Fills the provider array with the configurations of the selected properties
        /// </summary>
        /// <param name="propertyHolder">Property holder of the selected cell</param>
        public void InitializePropertyProviders(IPropertyHolder propertyHolder)
        {
            m_PropertyHolder = propertyHolder;

            // With no reflected objects, the previous providers are kept as they are.
            if (m_PropertyHolder.ReflectedObjects != null)
            {
                m_ButtonProviders = new ButtonCellConfigProviderBase[m_PropertyHolder.ReflectedObjects.Length];
                // With several selected objects, each value is read separately by index. With one
                // object, the combined Value is used. Entries that are not
                // ButtonCellConfigProviderBase become null.
                if (m_ButtonProviders.Length > 1)
                {
                    for (int i = 0; i < m_PropertyHolder.ReflectedObjects.Length; i++)
                    {
                        m_ButtonProviders[i] = m_PropertyHolder.GetSingleValue(i) as ButtonCellConfigProviderBase;
                    }
                }
                else
                    m_ButtonProviders[0] = m_PropertyHolder.Value as ButtonCellConfigProviderBase;
            }
        }

        #endregion //initialization

        #region calculations

        /// <summary>
        /// Calculates the rectangles to draw the items in the cell
        /// </summary>
        private void CalculateExtents()
        {
            // This is the button width in pixels and the default for unknown styles. The text area
            // gets the rest of the cell.
            int buttonWidth = 20;

            if (ButtonStyle == ButtonContentStyles.TextOnButton) //Use PushButton text as width
                buttonWidth = Math.Min(TextRenderer.MeasureText(ButtonText, m_Owner.Font).Width + 5, m_CellBounds.Width);
            else if (ButtonStyle == ButtonContentStyles.ImageOnButton)
                buttonWidth = ImageWidth + 10; //width of the image + borders
            else if (ButtonStyle == ButtonContentStyles.Icon)
                buttonWidth = ImageWidth + 4; //width of the image + borders
            else if (ButtonStyle == ButtonContentStyles.DropDown)
                buttonWidth = 17; //default width of a combobox button

            // With Right alignment the text fills the left part, for example a 200-wide cell and a
            // 17-wide dropdown give text 0..183 and button 183..200. With other alignments the
            // button sits at the left and the text starts after it.
            if (ButtonAlignment == ButtonAlignmentConstants.Right)
            {
                // Both rectangles start as copies of the cell, so height and Y follow the cell.
                m_ButtonRect = m_TextRect = m_CellBounds;
                m_TextRect.Width = m_CellBounds.Width - buttonWidth;
                m_ButtonRect.X = m_TextRect.Right;
                m_ButtonRect.Width = buttonWidth;
            }
            else
            {
                m_ButtonRect = m_TextRect = m_CellBounds;
                m_ButtonRect.Width = buttonWidth;
                // The text rectangle starts after the button and ends at the cell's right edge.
                m_TextRect.X = m_ButtonRect.Right;
                m_TextRect.Width = m_CellBounds.Width - buttonWidth;
            }
        }

        #endregion //calculations

        #region drawing

        /// <summary>
        /// Draws the cell (text and visual adaption of the button)
        /// </summary>
        /// <param name="e">DrawngEventArgs of the cells OnPaint</param>
        public void DrawCell(PaintEventArgs e)
        {
            // Text is drawn first, so the button is painted over any text that reaches into its
            // area.
            DrawCellText(e);
            DrawButton(e);
        }

        /// <summary>
        /// Draws the text of the cell
        /// </summary>
        /// <param name="e">DrawingEventArgs</param>
        public void DrawCellText(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                // Alignment is set again on every draw because DrawButton changes the same
                // StringFormat to center.
                m_StringFormat.Alignment = StringAlignment.Near;
                m_StringFormat.LineAlignment = StringAlignment.Far;
                e.Graphics.DrawString(CellText, m_Owner.Font, brush, TextBounds, m_StringFormat);
            }
        }

        /// <summary>
        /// Draws the button of the cell according to the button style (item of enum ButtonContentStyles)
        /// </summary>
        /// <param name="e">DrawingEventArgs</param>
        public void DrawButton(PaintEventArgs e)
        {
            using (SolidBrush brush = new SolidBrush(ForeColor))
            {
                Image img = Image;

                switch (ButtonStyle)
                {
                    case ButtonContentStyles.TextOnButton:
                        if (VisualStyleRenderer.IsSupported && VisualStyleRenderer.IsElementDefined(VisualStyleElement))
                        {
                            VisualStyleRenderer renderer = new VisualStyleRenderer(VisualStyleElement);
                            renderer.DrawBackground(e.Graphics, m_ButtonRect);
                            // The shared format is reset to centered, since DrawCellText leaves it
                            // at near/far.
                            m_StringFormat.Alignment = StringAlignment.Center;
                            m_StringFormat.LineAlignment = StringAlignment.Center;
                            e.Graphics.DrawString(ButtonText, m_Owner.Font, brush, m_ButtonRect, m_StringFormat);
                        }
                        else
                        {
                            ButtonRenderer.DrawButton(e.Graphics, m_ButtonRect, ButtonText, m_Owner.Font, false, ButtonState);
                        }
                        break;
                    
                    case ButtonContentStyles.ImageOnButton:
                        if (img != null)
                        {
                            Rectangle imageRect = m_ButtonRect;
                            // Shrinks the image area by 2 pixels at the top and bottom, then
                            // centers it horizontally. For example, a 30-wide button and a 20-wide
                            // image give an X offset of 5.
                            imageRect.Inflate(0, -2);
                            imageRect.Width = ImageWidth;
                            imageRect.X = imageRect.X + (m_ButtonRect.Width - imageRect.Width) / 2;
                            if (VisualStyleRenderer.IsSupported && VisualStyleRenderer.IsElementDefined(VisualStyleElement))
                            {
                                VisualStyleRenderer renderer = new VisualStyleRenderer(VisualStyleElement);
                                renderer.DrawBackground(e.Graphics, m_ButtonRect);
                                if (IsActive)
                                    e.Graphics.DrawImage(img, imageRect);
                                else
                                    ControlPaint.DrawImageDisabled(e.Graphics, img, imageRect.X, imageRect.Y, Color.Gray);
                            }
                            else
                            {
                                if (IsActive)
                                    ButtonRenderer.DrawButton(e.Graphics, m_ButtonRect, img, imageRect, false, ButtonState);
                                else
                                    ControlPaint.DrawImageDisabled(e.Graphics, img, imageRect.X, imageRect.Y, Color.Gray);
                            }

                        }
                        break;
                    
                    case ButtonContentStyles.Icon:
                        if (img != null)
                        {
                            Rectangle imageRect = m_ButtonRect;
                            // In Normal state the icon is drawn without a button frame, inset 2
                            // pixels on each side.
                            if (ButtonState == PushButtonState.Normal)
                            {
                                imageRect.Inflate(-2, 0);
                                e.Graphics.DrawImage(img, imageRect);
                            }
                            else
                            {
                                imageRect.Width = ImageWidth;
                                // The offset of 2 matches the 4 pixels of border that
                                // CalculateExtents adds to icon widths.
                                imageRect.X = imageRect.X + 2;
                                if (VisualStyleRenderer.IsSupported && VisualStyleRenderer.IsElementDefined(IconVisualStyleElement))
                                {
                                    VisualStyleRenderer renderer = new VisualStyleRenderer(IconVisualStyleElement);
                                    renderer.DrawBackground(e.Graphics, m_ButtonRect);
                                    if (!IsActive)
                                        ControlPaint.DrawImageDisabled(e.Graphics, img, imageRect.X, imageRect.Y, Color.Gray);
                                    else
                                        e.Graphics.DrawImage(img, imageRect);
                                }
                                else
                                {
                                    if (IsActive)
                                        ButtonRenderer.DrawButton(e.Graphics, m_ButtonRect, img, imageRect, false, ButtonState);
                                    else
                                        ControlPaint.DrawImageDisabled(e.Graphics, img, imageRect.X, imageRect.Y, Color.Gray);
                                }
                            }
                        }
                        break;
                    
                    case ButtonContentStyles.DropDown:
                        if (Application.RenderWithVisualStyles)
                            ComboBoxRenderer.DrawDropDownButton(e.Graphics, m_ButtonRect, ComboBoxVisualStyle);
                        else
                            ControlPaint.DrawComboButton(e.Graphics, m_ButtonRect, ComboBoxState);
                        break;
                    
                    default:
                        break;
                }
            }
        }

        #endregion //drawing

        #region mouse events

        /// <summary>
        /// Process a MouseDown event to check if the user clicked on the button
        /// </summary>
        /// <param name="e">Mouse Event Arguments</param>
        public void OnMouseDown(MouseEventArgs e)
        {
            // A press starts only inside the enabled button. Any other click clears the pressed
            // flag, so a later MouseUp does nothing.
            if (!IsButtonDisabled && m_ButtonRect.Contains(e.Location))
            {
                ButtonState = PushButtonState.Pressed;
                m_ButtonIsPressed = true;
            }
            else
                m_ButtonIsPressed = false;
        }

        /// <summary>
        /// Process a MouseUp event. If the user has clicked on the button, the button press is forwarded
        /// </summary>
        /// <param name="e">Mouse Event Arguments</param>
        public void OnMouseUp(MouseEventArgs e)
        {
            // The press fires only when the mouse goes down and up on the button, so dragging off
            // the button cancels it. The state goes to Hot because the pointer is still over the
            // button.
            if (m_ButtonIsPressed && m_ButtonRect.Contains(e.Location))
            {
                ButtonState = PushButtonState.Hot;
                OnButtonPressed();
            }

            // Cleared on every MouseUp, so one press can never fire twice.
            m_ButtonIsPressed = false;
        }

        /// <summary>
        /// Delegates the onButtonPressed event to all providers and sends a ButtonPressed event to the control
        /// </summary>
        private void OnButtonPressed()
        {
            // The array is copied into a local so the loop uses the same array even if a handler
            // resets the providers.
            ButtonCellConfigProviderBase[] configProviders = m_ButtonProviders;
            // Tristate is read before the providers are notified, so every provider and the event
            // see the same value even if a handler changes the configurations.
            bool isTriState = IsButtonInTristate;
            if (configProviders != null)
            {
                foreach (ButtonCellConfigProviderBase item in configProviders)
                {
                    // Each provider learns whether the selection was mixed and can decide how to
                    // handle a combined press.
                    item.OnButtonPressed(isTriState);
                }
            }

            if (ButtonPressed != null)
                ButtonPressed(isTriState);
        }

        /// <summary>
        /// Process a MouseMove event to highlight the button if the mouse it over it
        /// </summary>
        /// <param name="e">Mouse Event Arguments</param>
        public void OnMouseMove(MouseEventArgs e)
        {
            // While the press is held, the button shows Pressed when the pointer comes back over
            // it and Normal when it leaves.
            if (!IsButtonDisabled)
                if (m_ButtonRect.Contains(e.Location))
                    if (!m_ButtonIsPressed)
                        ButtonState = PushButtonState.Hot;
                    else
                        ButtonState = PushButtonState.Pressed;
                else
                    ButtonState = PushButtonState.Normal;
            else
                ButtonState = PushButtonState.Disabled;
        }

        /// <summary>
        /// Resets the button from the HotTracking state when the mouse leaves the control.
        /// </summary>
        /// <param name="e">EventArgs</param>
        public void OnMouseLeave(EventArgs e)
        {
            if (!IsButtonDisabled)
                ButtonState = PushButtonState.Normal;
            else
                ButtonState = PushButtonState.Disabled;
        }
        #endregion //mouse events

        #region key events
        /// <summary>
        /// Process a KeyDown event. Highlights the Button if the space key is pressed
        /// </summary>
        /// <param name="e">Keyboard Event Arguments</param>
        public void OnKeyDown(KeyEventArgs e)
        {
            // Only the plain Space key counts, because KeyData includes modifiers. Shift+Space,
            // for example, is ignored.
            if (!IsButtonDisabled)
                if (e.KeyData == Keys.Space)
                {
                    ButtonState = PushButtonState.Pressed;
                    m_ButtonIsPressed = true;
                }
        }

        /// <summary>
        /// Process a KeyUp event. If the button was pressed by the space key, the button press is forwarded.
        /// </summary>
        /// <param name="e">Keyboard Event Arguments</param>
        public void OnKeyUp(KeyEventArgs e)
        {
            // A Space release fires only if the press began with Space, or with a mouse down that
            // is still pending. Any other key release clears the pressed flag.
            if (e.KeyData == Keys.Space)
            {
                if (m_ButtonIsPressed)
                {
                    ButtonState = PushButtonState.Normal;
                    OnButtonPressed();
                }
            }

            m_ButtonIsPressed = false;
        }
        #endregion //key events

        #endregion //methods
    }
}
