namespace torneTec.Visualization.PropertyGrid
{
    /// <summary>
    /// Handles a press of a cell's button after every selected object's configuration was told of it.
    /// </summary>
    /// <param name="isTriState">True when the selected objects' button configurations differ</param>
    public delegate void ButtonPressedEventHandler(bool isTriState);
}
