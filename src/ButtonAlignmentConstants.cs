namespace torneTec.Visualization.PropertyGrid
{
    /// <summary>
    /// Position of the button in the cell. Right puts the button at the cell's right edge, any other
    /// value at its left with the text after it.
    /// </summary>
    public enum ButtonAlignmentConstants
    {
        Left,
        Right
    }
}
