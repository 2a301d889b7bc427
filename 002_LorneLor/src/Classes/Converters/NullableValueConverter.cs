/*
 * Converts values for WPF bindings: toward the view, non-null values become strings; back toward
 * the source, strings pass through and integers are parsed, with -1 for input that cannot be
 * parsed.
 */
using System;
using System.Windows.Data;

namespace LorneLor.Classes.Converters
{
    public class NullableValueConverter : IValueConverter
    {
        /// <summary>
        /// A null value, or any target type other than string, yields null, so an int target gets
        /// null rather than a number.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value != null && targetType == typeof(string))
            {
                return value.ToString();
            }
            else
                return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (targetType == typeof(string))
            {
                return value.ToString();
            }
            else if (targetType == typeof(int))
            {
                // Input such as "12a", or a null value, ends in the catch and yields -1 instead of
                // an exception.
                try
                {
                    return System.Int32.Parse(value.ToString());
                }
                catch (Exception)
                {
                    return -1;
                }
            }
            else
            {
                // Any target type other than string or int ends here.
                throw new ArgumentException("converter için girilen değer tipi desteklenmiyor.");
            }
        }
    }
}
