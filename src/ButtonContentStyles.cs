namespace torneTec.Visualization.PropertyGrid
{
    /// <summary>
    /// What the button of a cell shows
    /// </summary>
    public enum ButtonContentStyles
    {
        /// <summary>A push button with the button text as caption, its width fitted to the text</summary>
        TextOnButton,
        /// <summary>A push button with the image centered on it</summary>
        ImageOnButton,
        /// <summary>The image alone, framed as a button while hot or pressed</summary>
        Icon,
        /// <summary>A combobox drop-down button</summary>
        DropDown
    }
}
