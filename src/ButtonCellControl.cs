using System;
using System.Windows.Forms;

namespace torneTec.Visualization.PropertyGrid
{
    /// <summary>
    /// A property-grid cell of text plus a button for one property of the selected objects. The
    /// property's value on each object is its ButtonCellConfigProviderBase; drawing and input are
    /// handed to a ButtonCellDrawingHelper.
    /// </summary>
    public class ButtonCellControl : Control
    {
        #region members
        ButtonCellDrawingHelper m_DrawingHelper;
        object[] m_SelectedObjects;
        string m_PropertyName;
        #endregion

        /// <summary>
        /// Occurs after every selected object's configuration was told of a press of the button
        /// </summary>
        public event ButtonPressedEventHandler ButtonPressed;

        #region Construction

        public ButtonCellControl()
        {
            m_DrawingHelper = new ButtonCellDrawingHelper();
            m_DrawingHelper.OwningControl = this;
            m_DrawingHelper.ButtonPressed += OnHelperButtonPressed;
        }

        #endregion //Construction

        #region properties

        /// <summary>
        /// Gets or sets the objects whose property the cell shows
        /// </summary>
        public object[] SelectedObjects
        {
            get { return m_SelectedObjects; }
            set
            {
                m_SelectedObjects = value;
                ReloadProviders();
            }
        }

        /// <summary>
        /// Gets or sets the name of the property the cell shows
        /// </summary>
        public string PropertyName
        {
            get { return m_PropertyName; }
            set
            {
                m_PropertyName = value;
                ReloadProviders();
            }
        }

        /// <summary>
        /// Gets if objects and a property name are set; the helper may be called only then
        /// </summary>
        bool HasProviders
        {
            get { return m_SelectedObjects != null && m_SelectedObjects.Length > 0 && !string.IsNullOrEmpty(m_PropertyName); }
        }

        #endregion //properties

        #region methods

        /// <summary>
        /// Hands the helper the property of the selected objects and repaints
        /// </summary>
        void ReloadProviders()
        {
            m_DrawingHelper.ResetProviders();
            if (HasProviders)
            {
                m_DrawingHelper.InitializePropertyProviders(new PropertyHolder(m_SelectedObjects, m_PropertyName));
                m_DrawingHelper.CellBounds = ClientRectangle;
            }
            Invalidate();
        }

        /// <summary>
        /// Forwards a press of the helper's button and repaints, so a changed configuration shows
        /// </summary>
        void OnHelperButtonPressed(bool isTriState)
        {
            if (ButtonPressed != null)
                ButtonPressed(isTriState);
            Invalidate();
        }

        #endregion //methods

        #region events

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (HasProviders)
                m_DrawingHelper.CellBounds = ClientRectangle;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (HasProviders)
                m_DrawingHelper.DrawCell(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (HasProviders)
                m_DrawingHelper.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (HasProviders)
                m_DrawingHelper.OnMouseUp(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (HasProviders)
                m_DrawingHelper.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (HasProviders)
                m_DrawingHelper.OnMouseLeave(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (HasProviders)
                m_DrawingHelper.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (HasProviders)
                m_DrawingHelper.OnKeyUp(e);
        }

        #endregion //events
    }
}
