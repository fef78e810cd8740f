/*
 * Turns image bytes into an ImageSource, with a bundled file image when the value is null;
 * ConvertBack throws, so only one-way bindings work.
 */
using System;
using System.Globalization;
using System.IO;
using Xamarin.Forms;

namespace Rentarel.RgDigital.Mobile.Converters
{
    public class ByteToSourceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The stream factory builds a new MemoryStream each time the source is opened.
            return value != null ?
                ImageSource.FromStream(() => new MemoryStream(value as byte[])) :
                ImageSource.FromFile("multibiometrics_user");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
