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
                // With fewer than three bindings, 0 is returned instead of a bool.
                if (values.Count() < 3)
                    return 0;

                // Unboxing needs boxed doubles exactly; an int or unset value throws and yields 0.
                double min = (double)values[0];
                double val = (double)values[1];
                double max = (double)values[2];

                // Example: min 10, val 85, max 100 gives 20 >= 15, so true.
                return (min * 2) >= (max - val);

            }
            catch (Exception)
            {
                return 0;
            }
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            return new object[] { 0, 0, 100 };
        }
    }
}
