/*
 * Declares an inclusive numeric range for a property and checks or clamps values against it,
 * converting each value to decimal first. NumericUpDownTypeConverter reads it from a property's
 * attributes to clamp edited values.
 */
using System;

namespace RemoteHandler
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public class MinMaxAttribute : Attribute
    {
        public decimal Min { get; private set; }
        public decimal Max { get; private set; }
        public decimal Increment { get; private set; }
        public int DecimalPlaces { get; private set; }

        public MinMaxAttribute(ushort max) : this(0, max, 1, 0) { }

        public MinMaxAttribute(int min, int max, int increment = 1) : this(min, max, increment, 0) { }

        public MinMaxAttribute(decimal min, decimal max, decimal increment = 1, int decimalPlaces = 0)
        {
            Min = min; Max = max; Increment = increment; DecimalPlaces = decimalPlaces;
        }

        public bool IsInRange(object value)
        {
            decimal val = (decimal)System.Convert.ChangeType(value, typeof(decimal));
            return (val <= Max && val >= Min);
        }

        /// <summary>
        /// Clamps instead of rejecting: with Min 0 and Max 100, 150 returns 100 and -3 returns 0. A
        /// value that Convert.ChangeType cannot turn into decimal throws.
        /// </summary>
        public decimal PutInRange(object value)
        {
            decimal val = (decimal)System.Convert.ChangeType(value, typeof(decimal));
            if (val > Max) val = Max; else if (val < Min) val = Min;
            return val;
        }
    }
}
