/*
 * Checks how NullToBooleanConverter maps empty and null inputs, and when the converter parameter
 * flips the result.
 */
using System.Globalization;
using Rentarel.RgDigital.Mobile.Converters;
using Xunit;

namespace RgDigital.Tests
{
    public class RuleTests
    {
        [Fact]
        public void NullToBooleanTreatsEmptyTextAsNullAndInvertsOnlyForTrue()
        {
            var converter = new NullToBooleanConverter();

            Assert.False((bool)converter.Convert("", typeof(bool), null, CultureInfo.InvariantCulture));
            // An empty array is not handled like empty text: with parameter "false" the result is
            // true.
            Assert.True((bool)converter.Convert(new byte[0], typeof(bool), "false", CultureInfo.InvariantCulture));
            Assert.True((bool)converter.Convert(null, typeof(bool), "true", CultureInfo.InvariantCulture));
        }
    }
}
