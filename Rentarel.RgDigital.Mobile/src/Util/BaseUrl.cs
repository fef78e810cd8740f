/*
 * Holds two public, changeable tables that map the same two-letter keys to server base addresses,
 * one table meant for debug use and one for release use.
 */
using System.Collections.Generic;

namespace Rentarel.RgDigital.Mobile.Util
{
    public static class BaseUrl
    {
        public static Dictionary<string, string> DebugURLs = new Dictionary<string, string>()
        {
            { "AL", "https://qa-02.example:8055" },
            { "PB", "https://qa-01.example:8055" }
        };

        public static Dictionary<string, string> ReleaseURLs = new Dictionary<string, string>()
        {
            { "AL", "https://portal-al.example" },
            { "PB", "https://portal-pb.example" }
        };
    }
}
