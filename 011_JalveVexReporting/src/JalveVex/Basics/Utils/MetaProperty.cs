using System;
using System.Reflection;
using System.ComponentModel;

namespace JalveVex.Basics.Utils
{
    /// <summary>
    /// Everything is read once in the constructor, so the instance can be cached per property and
    /// reused across objects.
    /// </summary>
    internal class MetaProperty
    {
        /// <summary>
        /// PropertyInfo of property.
        /// </summary>
        private PropertyInfo propertyInfo;

        /// <summary>
        /// Name of property.
        /// </summary>
        private string name;

        /// <summary>
        /// Information how to serialize the property.
        /// </summary>
        private StoredModes storedMode;

        /// <summary>
        /// Information what to do with the property.
        /// </summary>
        private StoredTypes storedType;

        /// <summary>
        /// Whether a DefaultValue is defined.
        /// </summary>
        private bool hasDefaultValue;

        /// <summary>
        /// Default value.
        /// </summary>
        private object defaultValue;

        /// <summary>
        /// Whether the declaring type has the method ShouldSerialize().
        /// </summary>
        private bool hasShouldSerializeMethod;

        /// <summary>
        /// Method to know should a value be serialized.
        /// </summary>
        private MethodInfo shouldSerializeMethod;

        /// <summary>
        /// Converter from and to string.
        /// </summary>
        private TypeConverter converter;

        /// <summary>
        /// Constructor by property info.
        /// </summary>
        /// <param name="info">Property info.</param>
        /// <param name="mode">Required way to serialize.</param>
        /// <param name="type">What to do with the property.</param>
        /// <remarks>
        /// Creates a meta property by reflection information.
        /// </remarks>
        public MetaProperty(PropertyInfo info, StoredModes mode, StoredTypes type)
        {
            propertyInfo = info;
            storedMode = mode;
            storedType = type;
            
            name = propertyInfo.Name;

            DefaultValueAttribute attr =
                (DefaultValueAttribute)Attribute.GetCustomAttribute(
                propertyInfo, typeof(DefaultValueAttribute));

            if (attr != null)
            {
                // A null attribute value still counts as a default, so a null property value is
                // then not saved.
                hasDefaultValue = true;
                defaultValue = attr.Value;
            }
            else
            {
                hasDefaultValue = false;
            }

            // GetMethod with no binding flags finds only public methods, instance or static. If
            // several overloads share the name it throws AmbiguousMatchException. NeedSerialize
            // invokes the method with no arguments and casts the result to bool, so it must take
            // no parameters and return bool.
            MethodInfo method = propertyInfo.DeclaringType.GetMethod("ShouldSerialize" + propertyInfo.Name);
            if (method != null)
            {
                hasShouldSerializeMethod = true;
                shouldSerializeMethod = method;
            }
            else
            {
                hasShouldSerializeMethod = false;
            }

            // The converter comes from the property type only. A TypeConverterAttribute placed on
            // the property itself is not consulted.
            converter = TypeDescriptor.GetConverter(propertyInfo.PropertyType);
        }

        public PropertyInfo PropertyInfo
        {
            get { return propertyInfo; }
        }

        public string Name
        {
            get { return name; }
        }

        public StoredModes StoredMode
        {
            get { return storedMode; }
        }

        public StoredTypes StoredType
        {
            get { return storedType; }
        }

        public bool HasDefaultValue
        {
            get { return hasDefaultValue; }
        }

        public object DefaultValue
        {
            get { return defaultValue; }
        }

        public bool HasShouldSerializeMethod
        {
            get { return hasShouldSerializeMethod; }
        }

        public MethodInfo ShouldSerializeMethod
        {
            get { return shouldSerializeMethod; }
        }

        public TypeConverter Converter
        {
            get { return converter; }
        }


        /// <summary>
        /// Tells whether the value should be serialized.
        /// </summary>
        /// <returns>True if the value should be serialized.</returns>
        public bool NeedSerialize(object obj, object value)
        {
            // A DefaultValue attribute takes precedence, so a ShouldSerialize method on the same
            // property is never called. Object.Equals compares boxed types too, so a default given
            // as int 0 never matches a long 0 and such a value is always saved.
            if (hasDefaultValue)
                return !Object.Equals(value, defaultValue);
            else if (HasShouldSerializeMethod)
                return (bool)shouldSerializeMethod.Invoke(obj, null);
            else
                return true;
        }

        /// <summary>
        /// Set value of property.
        /// </summary>
        /// <param name="obj">Target object.</param> 
        /// <param name="value">Value of property.</param> 
        public void SetValue(object obj, object value)
        {
            // The index argument is null, so indexed properties are not supported and the property
            // needs a setter.
            propertyInfo.SetValue(obj, value, null);
        }

        /// <summary>
        /// Property value.
        /// </summary>
        /// <param name="obj">Target object.</param>
        public object GetValue(object obj)
        {
            // The index argument is null, so the property needs a getter.
            return propertyInfo.GetValue(obj, null);
        }

    }
}
