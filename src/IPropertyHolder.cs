namespace torneTec.Visualization.PropertyGrid
{
    /// <summary>
    /// Holds one property of the selected objects of a cell
    /// </summary>
    public interface IPropertyHolder
    {
        /// <summary>
        /// Gets the selected objects whose property the cell shows
        /// </summary>
        object[] ReflectedObjects { get; }

        /// <summary>
        /// Gets the property's value on the selected object
        /// </summary>
        object Value { get; }

        /// <summary>
        /// Gets the property's value on the selected object of the given index
        /// </summary>
        /// <param name="index">Index into ReflectedObjects</param>
        object GetSingleValue(int index);

        /// <summary>
        /// Gets if the property is read only on the selected objects
        /// </summary>
        bool IsReadOnlyByDependencies { get; }
    }
}
