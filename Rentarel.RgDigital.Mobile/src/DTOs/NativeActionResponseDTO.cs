/*
 * Carries a native action's outcome, serialized under the lowercase JSON names success and
 * response; the parameterless constructor allows an empty instance.
 */
using Newtonsoft.Json;

namespace Rentarel.RgDigital.Mobile.DTOs
{
    public class NativeActionResponseDTO
    {
        [JsonProperty("success")]
        public bool Success { get; set; }
        [JsonProperty("response")]
        public string Response { get; set; }

        public NativeActionResponseDTO() { }

        public NativeActionResponseDTO(bool success, string response)
        {
            Success = success;
            Response = response;
        }

        public override string ToString()
        {
            return $"Success={Success} Response={Response}";
        }
    }
}
