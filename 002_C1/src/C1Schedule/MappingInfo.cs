/*
 * Links one property of a scheduler object to a named data field or property, and reads or writes
 * that value on a data item. A mapping becomes active once MappingName is non-empty. DataRowView
 * and DataRow items are then accessed through their column indexer, and other objects through
 * reflection. A null or DBNull read gives the configured default. With no mapping set, a required
 * mapping throws outside design mode, while an optional one reads as null and ignores writes.
 */
namespace C1.C1Schedule
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Reflection;

    [ToolboxItem(false)]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [DefaultProperty("MappingName")]
    public class MappingInfo : System.ComponentModel.Component
    {
        #region Private Members

        /// <summary>
        /// Starts empty, so a new mapping counts as unmapped.
        /// </summary>
        private string _mappingName = String.Empty;
        private string _propertyName;
        /// <summary>
        /// Null until the first reflection read. That read then fails and lands in the catch block,
        /// which looks the property up by MappingName on the object's runtime type.
        /// </summary>
        private PropertyInfo _propertyInfo;
        private Type _propertyDataType;
        private bool _required;
        private bool _isMapped;
        private object _defaultValue;
        #endregion

        internal MappingInfo(Type type, string propName, bool required, object defaultValue)
        {
            _propertyInfo = null;
            // The data type comes from the named instance property of the given type, whether
            // public or not; if GetProperty finds no such property it returns null and this line
            // throws.
            _propertyDataType = type.GetProperty(propName, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).PropertyType;
            _propertyName = propName;
            _mappingName = String.Empty;
            _required = required;
            _isMapped = false;
            _defaultValue = defaultValue;
        }
        internal MappingInfo(Type type, Type dataType, string propName, bool required, object defaultValue)
        {
            _propertyInfo = null;
            // This overload takes the data type directly instead of reading it from a property.
            _propertyDataType = dataType;
            _propertyName = propName;
            _mappingName = String.Empty;
            _required = required;
            _isMapped = false;
            _defaultValue = defaultValue;
        }

        [Description("Type of data field or property which can be bound to this object.")]
        public Type DataType
        {
            get
            {
                return _propertyDataType;
            }
        }

        [DefaultValue("")]
        [TypeConverter(typeof(StringConverter))]
        [RefreshProperties(RefreshProperties.All)]
        [Description("Name of data field or property to be bound to this object.")]
        public string MappingName
        {
            get
            {
                return _mappingName;
            }
            set
            {
                // An empty string turns the mapping off and any non-empty name turns it on; a null
                // value throws when Length is read.
                _isMapped = (value.Length > 0);
                _mappingName = value;
            }
        }

        [Description("Indicates if this objects is mapped to data field or property.")]
        public bool IsMapped
        {
            get
            {
                return _isMapped;
            }
        }

        [Description("Indicates if mapping for this property is required or optional.")]
        public bool Required
        {
            get
            {
                return _required;
            }
        }

        [Description("Name of the property which should be mapped.")]
        public string PropertyName
        {
            get
            {
                return _propertyName;
            }
        }

        internal object GetPropertyValue(object obj)
        {
            object p = null;
            if (IsMapped)
            {
                if (obj is DataRowView)
                {
                    p = ((DataRowView)obj)[MappingName];
                }
                else if (obj is DataRow)
                {
                    p = ((DataRow)obj)[MappingName];
                }
                else
                {
                    try
                    {
                        // Reflection path for item types that are neither DataRowView nor DataRow.
                        p = _propertyInfo.GetValue(obj, null);
                    }
                    catch // if object type is changed
                    {
                        // Looks up the public property named MappingName on the item's current
                        // type, so a change of item type is picked up; if no such property exists,
                        // the retry throws.
                        _propertyInfo = obj.GetType().GetProperty(MappingName);
                        p = _propertyInfo.GetValue(obj, null);
                    }
                }
                // For example, a DBNull cell in a DataRow gives back _defaultValue instead.
                if ((p == null) || (p is DBNull))
                {
                    p = _defaultValue;
                }

            }
            else
            {
                // Neither design mode nor an optional mapping throws; the method returns null in
                // those cases.
                if (Required && !this.DesignMode)
                    throw new ArgumentNullException("The required MappingName for the " + PropertyName + " is not specified.");
            }
            return p;
        }

        internal void SetPropertyValue(object obj, object value)
        {
            if (IsMapped)
            {
                if (obj is DataRowView)
                {
                    // The early return compares references of the boxed values, so only the same
                    // instance skips the write.
                    if (((DataRowView)obj)[MappingName] == value)
                        return;
                    ((DataRowView)obj)[MappingName] = value;
                }
                else if (obj is DataRow)
                {
                    if (((DataRow)obj)[MappingName] == value)
                        return;
                    ((DataRow)obj)[MappingName] = value;
                }
                else
                {
                    // GetPropertyValue also resolves _propertyInfo on its first call, so SetValue
                    // below has a property to use. Because a null current value is replaced by the
                    // default, the comparison is made against that default.
                    if (GetPropertyValue(obj) == value)
                        return;
                    _propertyInfo.SetValue(obj, value, null);
                }
            }
            else
            {
                // Same rule as for reads: a required but unmapped property throws only outside
                // design mode.
                if (Required && !this.DesignMode)
                    throw new ArgumentNullException("The required MappingName for the " + PropertyName + " is not specified.");
            }
        }

    }
}
