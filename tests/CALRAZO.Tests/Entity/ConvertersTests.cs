/*
 * Tests the entity-layer converters. They turn Polish country, currency and street-prefix names
 * into enum values and back. They exchange amounts at the rates of a given day, and they give the
 * compensation cost along with the day its rate is taken from. The file also checks which days
 * count as free. Each test calls a converter directly and checks either the value it returns or
 * that unknown input throws.
 */
using System;
using CALRAZO.Entity;
using CALRAZO.Entity.Converters;
using Xunit;

namespace CALRAZO.Tests.Entity
{
    public class ConvertersTests
    {
        [Fact]
        public void CountryNamesConvertBothWays()
        {
            // Letter case is ignored, as the lowercase name shows. Only the text asking for
            // another country gives NOT_SET; a name with no match throws NotSupportedException.
            Assert.Equal(CountryCode.DE, CountryCodeConverter.String2CountryCode("Niemcy"));
            Assert.Equal(CountryCode.EL, CountryCodeConverter.String2CountryCode("grecja"));
            Assert.Equal(CountryCode.NOT_SET, CountryCodeConverter.String2CountryCode("inny kraj"));
            Assert.Equal("Łotwa", CountryCodeConverter.CountryCode2String(CountryCode.LV));
            Assert.Throws<NotSupportedException>(() => CountryCodeConverter.String2CountryCode("Atlantyda"));
        }

        [Fact]
        public void TextBecomesCurrency()
        {
            // Letter case is ignored here too, and a country name also finds that country's
            // currency, so the Polish name of Poland gives PLN.
            Assert.Equal(Currency.EUR, CurrencyConverter.String2Currency("eur"));
            Assert.Equal(Currency.PLN, CurrencyConverter.String2Currency("POLSKA"));
            Assert.Throws<NotSupportedException>(() => CurrencyConverter.String2Currency("XYZ"));
        }

        [Fact]
        public void AmountIsConvertedAtTheRatesOfTheDate()
        {
            var converter = new CurrencyConverter();
            // 100 EUR comes back as 108.5006 USD, so four decimal places are kept. A pair with no
            // stored rate for the day throws CurrencyConversionException, and its message names
            // DbNull.
            Assert.Equal(108.5006m, converter.ConvertCurrencyWithSpecifiedDate(100m, Currency.EUR, Currency.USD, new DateTime(2024, 6, 3)));
            var error = Assert.Throws<CurrencyConversionException>(
                () => converter.ConvertCurrencyWithSpecifiedDate(100m, Currency.CHF, Currency.PLN, new DateTime(2024, 5, 1)));
            Assert.Contains("DbNull", error.Message);
        }

        [Fact]
        public void RateIsAvailableOnlyWithinSevenDays()
        {
            var converter = new CurrencyConverter();
            // A day some weeks back has a rate and a later past day does not. A day after today
            // throws ArgumentException instead of returning false.
            Assert.True(converter.IsCurrencyRateAvailable(Currency.EUR, new DateTime(2024, 5, 6)));
            Assert.False(converter.IsCurrencyRateAvailable(Currency.EUR, new DateTime(2024, 5, 29)));
            Assert.Throws<ArgumentException>(() => converter.IsCurrencyRateAvailable(Currency.EUR, DateTime.Now.AddDays(2)));
        }

        [Fact]
        public void CompensationCostUsesTheRateOfTheLastWorkingDayBeforeThePaymentMonth()
        {
            var converter = new CompensationCostConverter();
            // For a payment on the second of a month, the rate day is the last day of the month
            // before, because the first of the month is not before the payment month.
            Assert.Equal(172.852m, converter.GetCompensationCost(new DateTime(2024, 5, 15)));
            Assert.Equal(new DateTime(2024, 5, 31), converter.GetDateForCompensationExchangeRate(new DateTime(2024, 6, 2)));
        }

        [Fact]
        public void FreeDaysAreWeekendsAndPolishHolidays()
        {
            // Free days include movable feasts (Easter Monday and Corpus Christi here), fixed
            // holidays and a Saturday; an ordinary Wednesday is a working day.
            Assert.True(HollidaysHelper.IsFreeDay(new DateTime(2024, 4, 1)));
            Assert.True(HollidaysHelper.IsFreeDay(new DateTime(2024, 5, 30)));
            Assert.True(HollidaysHelper.IsFreeDay(new DateTime(2024, 11, 11)));
            Assert.True(HollidaysHelper.IsFreeDay(new DateTime(2024, 6, 1)));
            Assert.False(HollidaysHelper.IsFreeDay(new DateTime(2024, 5, 29)));
        }

        [Fact]
        public void StreetPrefixConvertsBothWays()
        {
            // The empty string gives NotSet rather than throwing. The uppercase abbreviation
            // throws NotSupportedException even though the lowercase full word is found.
            Assert.Equal(StreetPrefix.Street, StreetPrefixConverter.FromString("ulica"));
            Assert.Equal(StreetPrefix.NotSet, StreetPrefixConverter.FromString(""));
            Assert.Equal("al.", StreetPrefixConverter.ToString(StreetPrefix.Avenue));
            Assert.Throws<NotSupportedException>(() => StreetPrefixConverter.FromString("UL."));
        }
    }
}
