/*
 * Converts enum values to and from the text of their DescriptionAttribute for use as a type
 * converter. Text is matched against descriptions and field names, and falls back to the text
 * itself. Enum values without a description show their ToString form.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace RemoteHandler
{
    public class EnumDescriptionTypeConverter : EnumConverter
    {
        public EnumDescriptionTypeConverter(Type type)
            : base(type)
        {
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            // Accepts strings, plus any source type that the converter registered for Enum
            // accepts.
            return sourceType == typeof(string) || TypeDescriptor.GetConverter(typeof(Enum)).CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // A string is resolved to an enum value, but when nothing matches GetEnumValue hands
            // back the string, so the result is not always of EnumType. An Enum input is turned
            // into its description text instead.
            if (value is string)
                return GetEnumValue(EnumType, (string)value);
            else if (value is Enum)
                return GetEnumDescription((Enum)value);
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // A string going to string is taken as a field name and mapped to its description;
            // a string that is no field name is returned as it is.
            return value is Enum && destinationType == typeof(string) ? GetEnumDescription((Enum)value) : value is string && destinationType == typeof(string) ? GetEnumDescription(EnumType, (string)value) : base.ConvertTo(context, culture, value, destinationType);
        }

        public static string GetEnumDescription(Enum value)
        {
            try
            {
                // A value with no single matching field, such as an undefined number or combined
                // flags, finds none and returns its ToString text; any reflection error gives an
                // empty string.
                FieldInfo fi = value.GetType().GetField(value.ToString());
                if (fi == null)
                    return value.ToString();
                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                return attributes.Length > 0 ? attributes[0].Description : value.ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        public static string GetEnumDescription(Type value, string name)
        {
            FieldInfo fi = value.GetField(name);
            if (fi == null)
                return name;
            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : name;
        }

        public static object GetEnumValue(Type value, string description)
        {
            // Fields are checked in the order GetFields returns them, each by its first
            // description before its name, so the first field matching either way wins. GetValue
            // ignores the object it is passed for a static enum field.
            FieldInfo[] fis = value.GetFields();
            foreach (FieldInfo fi in fis)
            {

                DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes.Length > 0 && attributes[0].Description == description)
                    return fi.GetValue(fi.Name);

                if (fi.Name == description)
                    return fi.GetValue(fi.Name);


            }
            return description;
        }

    }
}
