/*
 * Checks ZipCodeUtils.MatchZipCode for the SK and GN country codes, with one accepted and one
 * rejected postal code for each. The SK case shows that trailing text breaks a match, and the GN
 * case shows that a different leading prefix does.
 */
using CALRAZO.Protocols.Validation;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class ValidationTests
    {
        [Fact]
        public void PostalCodesMatchTheirCountry()
        {
            Assert.True(ZipCodeUtils.MatchZipCode("SK-811 01", "SK"));
            Assert.False(ZipCodeUtils.MatchZipCode("811 01x", "SK"));
            Assert.True(ZipCodeUtils.MatchZipCode("GN001 BP 12", "GN"));
            Assert.False(ZipCodeUtils.MatchZipCode("GF001 BP 12", "GN"));
        }
    }
}
