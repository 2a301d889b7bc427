using System;
using System.Linq;

namespace LorneLor.Classes.Converters
{
    /// <summary>
    /// Decides whether the arc exceeds half a turn, given min, value and max.
    /// </summary>
    public class ValueMinMaxToIsLargeArcConverter : System.Windows.Data.IMultiValueConverter
    {

        public object Convert(object[] values, Type targerType, object parameter, System.Globalization.CultureInfo culture)
        {
            try
            {
                // With fewer than three bindings the arc is not large.
                if (values.Count() < 3)
                    return false;

                // Unboxing needs boxed doubles exactly; an int or unset value throws and yields
                // false.
                double min = (double)values[0];
                double val = (double)values[1];
                double max = (double)values[2];

                // The arc is large once the value passes the middle of the range. Example: min 10,
                // val 85, max 100 gives 170 >= 110, so true.
                return (val * 2) >= (max + min);

            }
            catch (Exception)
            {
                return false;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return new object[] { 0, 0, 100 };
        }
    }
}
