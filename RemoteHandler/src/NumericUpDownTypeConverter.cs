/*
 * Converts property-grid values to and from numbers, clamping incoming values to the range in the
 * property's MinMaxAttribute.
 */
using System.ComponentModel;
using System.Globalization;

namespace RemoteHandler
{
    public class NumericUpDownTypeConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, System.Type sourceType)
        {
            return true;
        }

        /// <summary>
        /// Strings are parsed as decimal, while other inputs go through the property's own type
        /// first, and unparsable text becomes 1. For example, a MinMax(255) property given "300"
        /// gets 255, converted back to its type. Any exception falls back to the base converter.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            try
            {
                string stringValue = (value is string) ? (string)value : System.Convert.ChangeType(value, context.PropertyDescriptor.PropertyType).ToString();
                decimal dec; if (!decimal.TryParse(stringValue, out dec)) dec = 1;
                MinMaxAttribute minmax = (MinMaxAttribute)context.PropertyDescriptor.Attributes[typeof(MinMaxAttribute)];
                if (minmax != null) { dec = minmax.PutInRange(dec); }
                return System.Convert.ChangeType(dec, context.PropertyDescriptor.PropertyType);
            }
            catch
            {
                return base.ConvertFrom(context, culture, value);
            }
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, System.Type destinationType)
        {
            try
            {
                // Strings are produced by converting to the property's type first, so the text
                // follows that type's formatting.
                return destinationType == typeof(string)
                    ? System.Convert.ChangeType(value, context.PropertyDescriptor.PropertyType).ToString()
                    : System.Convert.ChangeType(value, destinationType);
            }
            catch { }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
