/*
 * Maps whether a value is present to a bool. Strings count as absent when null or empty, and the
 * exact parameter "true" inverts the result.
 */
using System;
using System.Globalization;
using Xamarin.Forms;

namespace Rentarel.RgDigital.Mobile.Converters
{
    public class NullToBooleanConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            bool shouldReturnTrue = parameter != null && parameter.ToString() == "true";

            if(value is string str)
            { 
                // With no parameter, "" gives false and "abc" gives true; with parameter "true",
                // "" gives true.
                return shouldReturnTrue ? string.IsNullOrEmpty(str) : !string.IsNullOrEmpty(str);
            }

            return shouldReturnTrue ? value == null : value != null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
