using System;
using System.ComponentModel;
using System.Reflection;

namespace torneTec.Visualization.PropertyGrid
{
    /// <summary>
    /// Holds one property, given by its name, of the selected objects of a cell
    /// </summary>
    public class PropertyHolder : IPropertyHolder
    {
        #region members
        object[] m_ReflectedObjects;
        string m_PropertyName;
        #endregion

        #region Construction

        /// <summary>
        /// Creates the holder of a property of the selected objects
        /// </summary>
        /// <param name="reflectedObjects">Selected objects</param>
        /// <param name="propertyName">Name of the property the cell shows</param>
        public PropertyHolder(object[] reflectedObjects, string propertyName)
        {
            m_ReflectedObjects = reflectedObjects;
            m_PropertyName = propertyName;
        }

        #endregion //Construction

        #region properties

        /// <summary>
        /// Gets the selected objects
        /// </summary>
        public object[] ReflectedObjects
        {
            get { return m_ReflectedObjects; }
        }

        /// <summary>
        /// Gets the property's value on the first selected object
        /// </summary>
        public object Value
        {
            get { return GetSingleValue(0); }
        }

        /// <summary>
        /// Gets if the property is marked [ReadOnly(true)] on a selected object. A property without
        /// a setter is not read only by that alone, so the declared attribute is read rather than
        /// the property descriptor's, which counts a missing setter as read only under Mono.
        /// </summary>
        public bool IsReadOnlyByDependencies
        {
            get
            {
                bool result = false;
                for (int i = 0; i < m_ReflectedObjects.Length && !result; i++)
                {
                    PropertyInfo property = m_ReflectedObjects[i].GetType().GetProperty(m_PropertyName);
                    ReadOnlyAttribute readOnly = (ReadOnlyAttribute)Attribute.GetCustomAttribute(property, typeof(ReadOnlyAttribute));
                    result = readOnly != null && readOnly.IsReadOnly;
                }
                return result;
            }
        }

        #endregion //properties

        #region methods

        /// <summary>
        /// Gets the property's value on the selected object of the given index
        /// </summary>
        /// <param name="index">Index into ReflectedObjects</param>
        public object GetSingleValue(int index)
        {
            return GetDescriptor(index).GetValue(m_ReflectedObjects[index]);
        }

        /// <summary>
        /// Gets the descriptor of the property on the selected object of the given index
        /// </summary>
        PropertyDescriptor GetDescriptor(int index)
        {
            return TypeDescriptor.GetProperties(m_ReflectedObjects[index])[m_PropertyName];
        }

        #endregion //methods
    }
}
