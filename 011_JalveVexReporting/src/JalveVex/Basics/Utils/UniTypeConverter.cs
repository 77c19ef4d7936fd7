/*
 * Lets small value objects be edited as one line of text and be emitted by designers.
 * FindConstructor locates the constructor marked [AutoConstructor], and GetArguments reads the
 * current property values that match its parameters. ConvertTo joins those values into text or
 * wraps them in an InstanceDescriptor. FromString splits the text and invokes the same
 * constructor, so the parameter order defines the text format.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Globalization;
using System.Reflection;

namespace JalveVex.Basics.Utils
{
    // Expandable converter for small value objects. A type with an [AutoConstructor] converts to
    // and from "part; part; ..." (each part through its own converter, invariant culture) and to
    // an InstanceDescriptor for designer code.
    public class UniTypeConverter : ExpandableObjectConverter
    {
        private const char Separator = ';';
        /// <summary>
        /// Stays null when the parameterless constructor is used; ConvertFrom then needs the type
        /// from the context's PropertyDescriptor.
        /// </summary>
        private Type type;

        public UniTypeConverter()
        {
        }

        // TypeDescriptor passes the converted type to this constructor.
        public UniTypeConverter(Type type)
        {
            this.type = type;
        }

        public static ConstructorInfo FindConstructor(Type type)
        {
            foreach (ConstructorInfo ci in type.GetConstructors(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                // The first constructor carrying the attribute is used, public or not.
                if (ci.IsDefined(typeof(AutoConstructorAttribute), false))
                    return ci;
            }
            return null;
        }

        private static object[] GetArguments(ConstructorInfo ci, object value)
        {
            ParameterInfo[] ps = ci.GetParameters();
            object[] args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
            {
                ConstructorParamAttribute cp = (ConstructorParamAttribute)Attribute.GetCustomAttribute(ps[i], typeof(ConstructorParamAttribute));
                // [ConstructorParam] can name the property; otherwise the parameter name is used,
                // and IgnoreCase lets parameter "width" read property Width.
                string name = cp != null ? cp.PropertyName : ps[i].Name;
                PropertyInfo pi = value.GetType().GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.IgnoreCase);
                args[i] = pi.GetValue(value, null);
            }
            return args;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(InstanceDescriptor) || destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value != null)
            {
                ConstructorInfo ci = FindConstructor(value.GetType());
                if (ci != null && destinationType == typeof(InstanceDescriptor))
                    return new InstanceDescriptor(ci, GetArguments(ci, value));
                if (ci != null && destinationType == typeof(string))
                {
                    object[] args = GetArguments(ci, value);
                    string[] parts = new string[args.Length];
                    ParameterInfo[] ps = ci.GetParameters();
                    for (int i = 0; i < args.Length; i++)
                        parts[i] = TypeDescriptor.GetConverter(ps[i].ParameterType).ConvertToString(null, CultureInfo.InvariantCulture, args[i]);
                    // Parts are joined with "; ": a value whose constructor takes width 10 and
                    // height 20 becomes "10; 20".
                    return string.Join(Separator + " ", parts);
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            // The property type from the context is preferred over the type given to the
            // constructor, so derived property types are rebuilt correctly.
            Type t = context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.PropertyType : type;
            if (s != null && t != null && FindConstructor(t) != null)
                return FromString(t, s);
            return base.ConvertFrom(context, culture, value);
        }

        // Rebuilds a value of the given type from the text written by ConvertTo(string).
        public static object FromString(Type type, string s)
        {
            ConstructorInfo ci = FindConstructor(type);
            if (ci == null)
                throw new NotSupportedException("No [AutoConstructor] on " + type.FullName);
            ParameterInfo[] ps = ci.GetParameters();
            // The separator is split on and each part is trimmed, so "10;20" and "10; 20" read
            // alike; parts beyond the parameter count are ignored.
            string[] parts = s.Split(Separator);
            object[] args = new object[ps.Length];
            for (int i = 0; i < ps.Length; i++)
                args[i] = TypeDescriptor.GetConverter(ps[i].ParameterType).ConvertFromString(null, CultureInfo.InvariantCulture, parts[i].Trim());
            return ci.Invoke(args);
        }
    }
}
