using Newtonsoft.Json;

namespace Rentarel.RgDigital.Mobile.Models
{
    /// <summary>
    /// This class describe a object KeyAndValue, like a LocalStorage
    /// </summary>
    public class KeyAndValue
    {
        /// <summary>
        /// The "key" variable
        /// </summary>
        [JsonProperty(PropertyName = "key")]
        public string Key { get; set; }
        /// <summary>
        /// The "value" content
        /// </summary>
        [JsonProperty(PropertyName = "value")]
        public string Value { get; set; }
        /// <summary>
        /// callback
        /// </summary>
        [JsonProperty(PropertyName = "callback")]
        public string Callback { get; set; }
    }
}
