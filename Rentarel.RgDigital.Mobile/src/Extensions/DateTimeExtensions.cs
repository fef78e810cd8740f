/*
 * Converts a DateTime to Unix seconds, treating Local and Unspecified kinds as local time.
 */
namespace Rentarel.RgDigital.Mobile.Extensions
{
    using System;

    public static class DateTimeExtensions
    {
        public const string DefaultDateFormat = "dd/MM/yyyy";

        public static long ElapsedUnixSeconds(this DateTime datetime) => ((DateTimeOffset)datetime).ToUnixTimeSeconds();
    }
}
