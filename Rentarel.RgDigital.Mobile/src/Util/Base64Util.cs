using System;
using System.Collections.Generic;
using System.Linq;

namespace Rentarel.RgDigital.Mobile.Util
{
    public static class Base64Util
    {
        /// <summary>
        /// Converte uma base64 para um formato compativel com url.
        /// </summary>
        /// <param name="code">String em formato Base64</param>
        public static string GetUrlCompatibleCode(string code)
        {
            // The three base64 symbols are swapped for characters that pass through a URL
            // unchanged.
            Dictionary<string, string> REPLACES_MAP = new Dictionary<string, string>()
            {
                {"+" , "."},
                {"=" , "-"},
                {"/" , "_"}
            };
            // Each pair is applied in turn, e.g. "a+b/c=" becomes "a.b_c-".
            return REPLACES_MAP.Aggregate(code, (actual, pair) => actual.Replace(pair.Key, pair.Value));
        }

        /// <summary>
        /// Converte um código em formato compativel com url de volta para base64.
        /// </summary>
        /// <param name="code">String em formato compativel com url</param>
        public static string GetCodeFromUrlCompatibleFormat(string code)
        {
            Dictionary<string, string> REPLACES_MAP = new Dictionary<string, string>()
            {
                {"+" , "."},
                {"=" , "-"},
                {"/" , "_"}
            };
            // Replaces values with keys, reversing the mapping above; it assumes the input held
            // none of ".", "-" or "_" before encoding.
            return REPLACES_MAP.Aggregate(code, (actual, pair) => actual.Replace(pair.Value, pair.Key));
        }
    }
}
