/*
 * Tests the entity helpers. It covers spelling amounts as Polish words with the currency word
 * declined to match the number, listing property differences between two objects, comparing tax
 * ids after normalising them, and arithmetic and ordering on the Date type.
 */
using System;
using CALRAZO.Entity;
using CALRAZO.Entity.Helpers;
using Xunit;

namespace CALRAZO.Tests.Entity
{
    public class HelpersTests
    {
        /// <summary>
        /// The currency word follows Polish number agreement. One takes the singular, and numbers
        /// ending in two to four (but not the teens) take the plural. All others, including
        /// compounds ending in one, take the genitive plural. With the last argument false, a whole
        /// amount gets no fraction.
        /// </summary>
        [Theory]
        [InlineData(1234.56, "jeden tysiąc dwieście trzydzieści cztery złote 56/100")]
        [InlineData(12000, "dwanaście tysięcy złotych")]
        [InlineData(21000, "dwadzieścia jeden tysięcy złotych")]
        [InlineData(13, "trzynaście złotych")]
        [InlineData(1, "jeden złoty")]
        public void AmountIsSpelledInPolish(double amount, string expected)
        {
            Assert.Equal(expected, NumberTexter.DecimalToTextEx((decimal)amount, "PLN", "pl-PL", false));
        }

        [Fact]
        public void AmountAboveIntRangeIsSpelled()
        {
            // Amounts beyond the int range are spelled as well. With the last argument true, a
            // whole amount gets a zero fraction, a negative amount starts with the minus word, and
            // EUR is left undeclined.
            Assert.Equal("dwa miliardy sto czterdzieści siedem milionów czterysta osiemdziesiąt trzy tysiące sześćset czterdzieści osiem złotych",
                NumberTexter.DecimalToTextEx(2147483648m, "PLN", "pl-PL", false));
            Assert.Equal("minus pięć EUR 00/100", NumberTexter.DecimalToTextEx(-5m, "EUR", "pl-PL", true));
        }

        /// <summary>
        /// Version carries NonCompared, so two items that differ only in their version still
        /// compare equal.
        /// </summary>
        public class Item
        {
            public string Name { get; set; }
            [NonCompared]
            public int Version { get; set; }
        }

        [Fact]
        public void ObjectCompareListsDifferencesAndSkipsNonCompared()
        {
            // Compare returns null when no compared property differs. Otherwise it returns one
            // line per differing property, naming it and both values. AreEquals throws a plain
            // Exception instead of returning that text.
            Assert.Null(ObjectCompare.Compare(new Item { Name = "a", Version = 1 }, new Item { Name = "a", Version = 2 }));
            Assert.Equal("Property <Name> differs (a,b)\n", ObjectCompare.Compare(new Item { Name = "a" }, new Item { Name = "b" }));
            var error = Assert.Throws<Exception>(() => ObjectCompare.AreEquals(new Item { Name = "a" }, new Item { Name = "b" }));
            Assert.Equal("Result should be null.", error.Message);
        }

        [Fact]
        public void TaxIdsCompareWithoutSeparatorsAndPrefix()
        {
            // Spaces, dashes, letter case and the country prefix are all ignored by both Equals
            // and GetHashCode. Ids that match therefore also land in the same hash bucket.
            var comparer = new TaxIdComparer();
            Assert.True(comparer.Equals("pl 123-456-78-90", "1234567890"));
            Assert.Equal(comparer.GetHashCode("PL1234567890"), comparer.GetHashCode("123 456 78 90"));
            Assert.False(comparer.Equals("1234567890", "1234567891"));
        }

        [Fact]
        public void DateArithmeticAndComparison()
        {
            // One year after a leap day is the last day of February. Subtracting two Dates gives a
            // TimeSpan. Date.Empty orders before real dates and maps to DateTime's first day.
            var leapDay = new Date(2024, 2, 29);
            Assert.Equal(new Date(2025, 2, 28), leapDay.AddYears(1));
            Assert.Equal(TimeSpan.FromDays(1), new Date(2024, 3, 1) - leapDay);
            Assert.True(leapDay > Date.Empty);
            Assert.Equal(new DateTime(1, 1, 1), Date.Empty.ToDateTime());
        }
    }
}
