/*
 * Tests the Enterprise Library validation wrappers in two ways. One test validates a model object
 * whose properties carry validator attributes through Validation.Validate. The other test calls
 * each validator class directly. The first test relies on results coming back in property
 * declaration order, so it can pick individual results by index.
 */
using System;
using System.Linq;
using CALRAZO.Entity;
using CALRAZO.Validators;
using EntLib = CALRAZO.Validators.EntLib;
using Microsoft.Practices.EnterpriseLibrary.Validation;
using Xunit;

namespace CALRAZO.Tests.Validators
{
    public class EntLibTests
    {
        /// <summary>
        /// Amount carries two attributes, so one bad value can produce two results.
        /// </summary>
        public class Order
        {
            [AmountValidator]
            [DecimalFormatValidator(2)]
            public decimal Amount { get; set; }

            [SelvimexValidator]
            public string Reference { get; set; }

            [StringEmptyValidator(Tag = "blank")]
            public string Note { get; set; }

            [StringLengthValidatorEx(2, 5, IgnoreNulls = true, NotEmpty = true)]
            public string Code { get; set; }

            [TaxIdValidator(CountryCode.PL, true)]
            public string TaxId { get; set; }

            [ZipCodeValidator]
            public string ZipCode { get; set; }
        }

        [Fact]
        public void AttributesCreateValidatorsForEachProperty()
        {
            // Every property meets its rules and Note is left null, so the whole object validates.
            var valid = new Order { Amount = 10.5m, Reference = "AB/12-3", Code = "ABC", TaxId = "5260001252", ZipCode = "00-950" };
            Assert.True(Validation.Validate(valid).IsValid);

            // Each property breaks its rules; the Amount value fails both of its validators.
            var invalid = new Order { Amount = -1.234m, Reference = "AB 12", Note = "  ", Code = "ABCDEF", TaxId = "5260001253", ZipCode = "00950" };
            var results = Validation.Validate(invalid).ToList();
            // Results follow declaration order, so indexes 3, 5 and 6 belong to Note, TaxId and
            // ZipCode.
            Assert.Equal(new[] { "Amount", "Amount", "Reference", "Note", "Code", "TaxId", "ZipCode" }, results.Select(r => r.Key));
            // The Tag given on the attribute is copied onto the result.
            Assert.Equal("blank", results[3].Tag);
            Assert.Equal(TaxIDValidationErrors.TaxId_IncorrectChecksum, results[5].Tag);
            // The message quotes the rejected value inside angle brackets.
            Assert.Equal("The zip code <00950> is incorrect", results[6].Message);
        }

        [Fact]
        public void ValidatorsRunOnTheirOwn()
        {
            // Each validator is built and run on its own, without attributes or a model object.
            Assert.True(new EntLib.CurrencyValidator().Validate("EUR").IsValid);
            Assert.False(new EntLib.CurrencyValidator().Validate("XYZ").IsValid);
            Assert.False(new EntLib.CustomNotNullValidator("_Name").Validate((object)null).IsValid);
            Assert.False(new EntLib.DateTimeValidator().Validate(DateTime.MinValue).IsValid);
            // Passing true lets DateTime.MinValue through, but the year 1700 is still rejected.
            Assert.True(new EntLib.DateTimeValidator(true).Validate(DateTime.MinValue).IsValid);
            Assert.False(new EntLib.DateTimeValidator(true).Validate(new DateTime(1700, 1, 1)).IsValid);
            Assert.True(new EntLib.EmailValidator().Validate("a@b.pl").IsValid);
            Assert.False(new EntLib.EmailValidator().Validate("a@b").IsValid);
            Assert.False(new EntLib.GuidNotNullValidator().Validate(Guid.Empty).IsValid);
            Assert.True(new EntLib.HtmlInjectionServerValidator().Validate("zwykły tekst").IsValid);
            Assert.False(new EntLib.HtmlInjectionServerValidator().Validate("x <strong>y").IsValid);
            Assert.True(new EntLib.PasswordValidator().Validate("Abcdefg1").IsValid);
            Assert.False(new EntLib.PasswordValidator().Validate("abcdefgh").IsValid);
            Assert.True(new EntLib.PeselValidator(true).Validate("44051401359").IsValid);
            Assert.Equal(PeselValidationErrors.Pesel_IncorrectChecksum, new EntLib.PeselValidator(true).Validate("44051401358").Single().Tag);
            Assert.False(new EntLib.PhoneValidator().Validate("12").IsValid);
            Assert.True(EntLib.PhoneValidator.IsMobilePhoneNumber("+48 601 234 567"));
            Assert.False(new EntLib.RegonValidator(true).Validate("123456784").IsValid);
            Assert.True(new EntLib.WebAddressValidator().Validate("www.example.pl").IsValid);
            Assert.False(new EntLib.WebAddressValidator().Validate("").IsValid);
            // With no IgnoreNulls set, a null string fails the length check.
            Assert.False(new EntLib.StringLengthValidatorEx(3).Validate((string)null).IsValid);
            Assert.False(new EntLib.TaxIdValidator(CountryCode.DE, false).Validate("PL5260001252").IsValid);
#pragma warning disable 618
            Assert.False(new CALRAZO.Validators.ZipCodeValidator().Validate("00950").IsValid);
#pragma warning restore 618
        }
    }
}
