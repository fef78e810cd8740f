namespace Rentarel.RgDigital.Mobile.Extensions
{
    using Newtonsoft.Json;

    public static class GenericExtensions
    {
        /// <summary>
        /// The class constraint keeps value types out. Indented output applies only when indented is
        /// true; the default gives compact JSON.
        /// </summary>
        public static string ToJson<T>(this T @this, bool indented = false) where T : class
        {
            return JsonConvert.SerializeObject(@this, indented ? Formatting.Indented : Formatting.None);
        }

        /// <summary>
        /// Newtonsoft returns null for the JSON literal null, so callers must handle a null result.
        /// </summary>
        public static T ParseJson<T>(this string json) where T : class
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
