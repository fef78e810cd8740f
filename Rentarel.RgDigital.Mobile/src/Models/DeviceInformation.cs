/*
 * Groups the device's manufacturer, model, platform and version, and prints them as one
 * comma-separated key=value line.
 */
namespace Rentarel.RgDigital.Mobile.Models
{

    public class DeviceInformation
    {
        public string Manufacturer { get; set; }

        public string Model { get; set; }

        public string Platform { get; set; }

        public string Version { get; set; }

        public override string ToString()
        {
            // A null property prints as nothing after its equals sign, because interpolation turns
            // null into empty text.
            return $"Manufacturer={Manufacturer}, Model={Model}, Platform={Platform}, Version={Version}";
        }

    }
}
