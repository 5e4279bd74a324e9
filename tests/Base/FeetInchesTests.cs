/*
 * Checks FeetInches in both directions: TryParse reads feet-and-inch text into a double count of
 * feet and refuses malformed text, and FormatAsFeetAndInches writes a count of feet back as text.
 */
using Telvovel.velraLor;
using Xunit;

namespace Telvovel.Tests.Base
{
    public class FeetInchesTests
    {
        /// <summary>
        /// A bare number counts as feet but a bare fraction counts as inches, so "1/2" gives 0.5/12
        /// feet, and "5-6" reads as 5 feet 6 inches.
        /// </summary>
        [Theory]
        [InlineData("5", 5.0)]
        [InlineData("5'", 5.0)]
        [InlineData("5ft 6in", 5.5)]
        [InlineData("5-6", 5.5)]
        [InlineData("5 ft 6 in", 5.5)]
        [InlineData("5' 6 1/2\"", 5.0 + 6.5 / 12)]
        [InlineData("6 1/2\"", 6.5 / 12)]
        [InlineData("6\"", 0.5)]
        [InlineData("1/2", 0.5 / 12)]
        [InlineData("-2' 6\"", -2.5)]
        public void AcceptedForms(string text, double feet)
        {
            Assert.True(FeetInches.TryParse(text, out double result));
            Assert.Equal(feet, result, 9);
        }

        [Theory]
        [InlineData("abc")]
        [InlineData("1 2 3 4")]
        [InlineData("5' 1/2 7")]
        [InlineData("3/2")]
        [InlineData("1/0")]
        [InlineData("")]
        public void RefusedForms(string text)
        {
            Assert.False(FeetInches.TryParse(text, out _));
        }

        /// <summary>
        /// Inches round when written: 6.99 inches shows as 7", and 11.99 rounds to 12, which
        /// carries into the feet, so 5' 11.99" shows as 6'.
        /// </summary>
        [Theory]
        [InlineData(5.5, "5' 6\"")]
        [InlineData(5.0 + 6.5 / 12, "5' 6 1/2\"")]
        [InlineData(5.0 + 3.0 / 32 / 12, "5' 3/32\"")]
        [InlineData(0.5 / 12, "1/2\"")]
        [InlineData(-2.5, "-2' 6\"")]
        [InlineData(0.0, "0'")]
        [InlineData(3.0, "3'")]
        [InlineData(5.0 + 6.99 / 12, "5' 7\"")]
        [InlineData(5.0 + 11.99 / 12, "6'")]
        [InlineData(0.4175, "5\"")]
        [InlineData(2.5842, "2' 7\"")]
        public void Format(double feet, string text)
        {
            Assert.Equal(text, FeetInches.FormatAsFeetAndInches(feet));
        }
    }
}
