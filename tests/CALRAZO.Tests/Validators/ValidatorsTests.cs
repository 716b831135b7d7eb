/*
 * Tests the static and instance helpers in CALRAZO.Validators directly. They cover postal codes
 * matched per country, culture codes, and XML checked against a schema before it is deserialised.
 * They also cover normalising tax IDs, PESEL and phone numbers, and format rules for names,
 * streets and identity documents. The checksum tests cover PESEL, tax ID, REGON and bank account
 * numbers. Every test builds its own validators, because an XmlValidator keeps state from its
 * previous check.
 */
using System.IO;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;
using CALRAZO.Entity;
using CALRAZO.Validators;
using Xunit;
using PhoneType = CALRAZO.Validators.PhoneType;

namespace CALRAZO.Tests.Validators
{
    public class ValidatorsTests
    {
        [Fact]
        public void PostalCodesMatchTheirCountry()
        {
            Assert.True(ZipCodeUtils.MatchZipCode("00-950", CountryCode.PL));
            Assert.True(ZipCodeUtils.MatchZipCode("123 45", CountryCode.SK));
            Assert.False(ZipCodeUtils.MatchZipCode("abc12345", CountryCode.SK));
            Assert.True(ZipCodeUtils.MatchZipCode("GN001 BP 12", CountryCode.GN));
            // NOT_SET matches nothing, not even a code that is valid for Poland.
            Assert.False(ZipCodeUtils.MatchZipCode("00-950", CountryCode.NOT_SET));
            // A match on any one address line is enough.
            Assert.True(ZipCodeUtils.MatchZipCodeInAddress(new[] { "ul. Prosta 1", "00-950 Warszawa" }, CountryCode.PL));
            // The found code comes back with the country prefix and without the parentheses.
            Assert.Equal(new[] { "PL00-950" }, ZipCodeUtils.FindZipCodes("PL(00-950) Warszawa", CountryCode.PL));
            // The parameterless validator accepts a Polish code, while ALL and DE both reject it.
            Assert.True(new ZipCodeValidator().ValidateZipCode("00-950"));
            Assert.False(new ZipCodeValidator(CountryCode.ALL).ValidateZipCode("00-950"));
            Assert.False(new ZipCodeValidator(CountryCode.DE).ValidateZipCode("00-950"));
        }

        [Fact]
        public void CultureCodes()
        {
            Assert.True(CultureCodeValidator.IsValid("pl-PL"));
            // A three-part code with a script is accepted; an underscore separator is not.
            Assert.True(CultureCodeValidator.IsValid("sr-RS-Latn"));
            Assert.False(CultureCodeValidator.IsValid("pl_PL"));
        }

        /// <summary>
        /// The lowercase XmlRoot and XmlElement names make the class match the element names in
        /// Schema.
        /// </summary>
        [XmlRoot("item")]
        public class Item
        {
            [XmlElement("name")]
            public string Name { get; set; }
            [XmlElement("count")]
            public int Count { get; set; }
        }

        /// <summary>
        /// The schema requires name and then count, in that order, with count an xs:int.
        /// </summary>
        private const string Schema = @"<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>
  <xs:element name='item'><xs:complexType><xs:sequence>
    <xs:element name='name' type='xs:string'/><xs:element name='count' type='xs:int'/>
  </xs:sequence></xs:complexType></xs:element></xs:schema>";

        /// <summary>
        /// Each call reads the schema from a fresh stream and returns a validator with no earlier
        /// errors.
        /// </summary>
        private static XmlValidator NewXmlValidator()
        {
            return new XmlValidator(new MemoryStream(Encoding.UTF8.GetBytes(Schema)));
        }

        [Fact]
        public void XmlIsCheckedAgainstTheSchemaAndDeserialised()
        {
            var item = NewXmlValidator().Deserialize<Item>("<item><name>a</name><count>3</count></item>");
            Assert.Equal(3, item.Count);

            var validator = NewXmlValidator();
            Assert.False(validator.IsValid("<item><name>a</name>\n<count>x</count></item>"));
            Assert.StartsWith("Line: 2, position: ", validator.GetValidationErrors()[0]);
            // After a failed check, the same validator returns null even for valid XML, which is
            // why the tests create a new one for each case.
            Assert.Null(validator.Deserialize<Item>("<item><name>a</name><count>3</count></item>"));
        }

        [Fact]
        public void NumbersAndPhonesAreNormalised()
        {
            // By default a bare number gets a PL prefix and false leaves it off; foreign prefixes
            // are kept, with spaces and dashes removed but the dots after CHE kept.
            Assert.Equal("PL5260001252", NumberNormalizer.NormalizeTaxId("526-000-12-52"));
            Assert.Equal("5260001252", NumberNormalizer.NormalizeTaxId("526-000-12-52", false));
            Assert.Equal("DE123456789", NumberNormalizer.NormalizeTaxId("DE 123 456 789"));
            Assert.Equal("CHE123.456.789", NumberNormalizer.NormalizeTaxId("CHE-123.456.789"));
            Assert.Equal("44051401359", NumberNormalizer.NormalizePesel("440514 01359"));
            // Both a 0048 prefix and a single leading 0 become +48, and 0049 becomes +49.
            Assert.Equal("+48221234567", PhoneNormalizer.GetCleanedPhoneNumber("0048 (22) 123-45-67"));
            Assert.Equal("+48221234567", PhoneNormalizer.GetCleanedPhoneNumber("022 1234567"));
            Assert.Equal("+49301234567", PhoneNormalizer.GetCleanedPhoneNumber("0049 30 1234567"));
        }

        [Fact]
        public void NamesStreetsDocumentsAndCompanyNames()
        {
            // The class name is used exactly as spelled.
            var validator = new SimpleStrnigValidator();
            Assert.True(validator.FirstNameValidate("Anna-Maria"));
            Assert.False(validator.FirstNameValidate("Jo3"));
            Assert.True(validator.SurnameValidate("van Dijk"));
            Assert.True(validator.StreetValidate("Aleje Jerozolimskie"));
            Assert.True(validator.BuildingValidate("12/3"));
            // A slash with nothing after it is rejected.
            Assert.False(validator.BuildingValidate("12/"));
            Assert.True(validator.IdentityCardSeriesValidate("ABC"));
            Assert.False(validator.PassportNumberValidate("123456"));
            // The company name must contain both the given first name and the surname.
            Assert.True(EntrepreneurCompanyNameValidator.Validate("Jan Kowalski Usługi Budowlane", "Jan", "Kowalski"));
            Assert.False(EntrepreneurCompanyNameValidator.Validate("Usługi Budowlane", "Jan", "Kowalski"));
        }

        [Fact]
        public void IdentityNumbersAndContactsAreChecked()
        {
            // The second argument switches the checksum test on; with it off, a wrong last digit
            // passes, but length and birth date are still checked.
            Assert.Null(PeselValidator.GetValidationErrorResourceKey("44051401359", true));
            Assert.Null(PeselValidator.GetValidationErrorResourceKey("02210712340", true));
            Assert.Equal(PeselValidationErrors.Pesel_IncorrectChecksum, PeselValidator.GetValidationErrorResourceKey("44051401358", true));
            Assert.Null(PeselValidator.GetValidationErrorResourceKey("44051401358", false));
            Assert.Equal(PeselValidationErrors.Pesel_IncorectBirthDate, PeselValidator.GetValidationErrorResourceKey("44133101359", false));
            Assert.Equal(PeselValidationErrors.Pesel_IncorrectLength, PeselValidator.GetValidationErrorResourceKey("4405140135", false));

            // With CheckSum on, a number passes with or without the PL prefix, and a run of
            // identical digits has its own tag.
            var taxIds = new TaxIdValidator { CheckSum = true };
            Assert.Null(taxIds.GetValidateErrorTagForTaxID("PL5260001252"));
            Assert.Equal(TaxIDValidationErrors.TaxId_IncorrectChecksum, taxIds.GetValidateErrorTagForTaxID("5260001253"));
            Assert.Equal(TaxIDValidationErrors.TaxId_AllDigitsAreSame, taxIds.GetValidateErrorTagForTaxID("1111111111"));
            // A prefix with the right length passes, while one digit too few gives a format error.
            Assert.Null(taxIds.GetValidateErrorTagForTaxID("EL123456789"));
            Assert.Equal(TaxIDValidationErrors.TaxId_IncorrectFormat, taxIds.GetValidateErrorTagForTaxID("DE12345678"));
            // Setting CountryCode rejects an ID that carries a different country prefix.
            Assert.Equal(TaxIDValidationErrors.TaxId_CountryCodeDiffers,
                new TaxIdValidator { CountryCode = CountryCode.PL }.GetValidateErrorTagForTaxID("DE123456789"));
            // AdditionalValidation rejects this number because its third digit is zero.
            Assert.Equal(TaxIDValidationErrors.TaxId_ZeroAtFirstOrThirdPossition,
                new TaxIdValidator { AdditionalValidation = true }.GetValidateErrorTagForTaxID("1203456789"));

            // Both the nine-digit and the fourteen-digit forms are accepted; changing the last
            // digit fails, and null fails.
            Assert.True(RegonValidator.ValidateRegon("123456785", true));
            Assert.True(RegonValidator.ValidateRegon("12345678901235", true));
            Assert.False(RegonValidator.ValidateRegon("123456784", true));
            Assert.False(RegonValidator.ValidateRegon(null, false));

            Assert.True(new WebAddressValidator().ValidateUrl("https://www.example.pl/a?b=c"));
            Assert.False(new WebAddressValidator().ValidateUrl("http://no spaces.pl"));
            Assert.True(PhoneNumberValidator.IsValid("+48 601 234 567"));
            Assert.False(PhoneNumberValidator.IsValid("12-34"));
            Assert.True(PhoneNumberValidator.IsValidByType("601 234 567", PhoneType.Mobile));
            Assert.False(PhoneNumberValidator.IsValidByType("22 123 45 67", PhoneType.Mobile));
            // EmailPattern is a regular expression string, so xUnit matches it directly; a domain
            // without a dot fails.
            Assert.Matches(CalrazoEmailValidator.EmailPattern, "jan.kowalski@example.com.pl");
            Assert.DoesNotMatch(CalrazoEmailValidator.EmailPattern, "jan.kowalski@example");
            // A number written with the PL prefix and spaces passes; a different leading pair
            // without the prefix fails.
            Assert.True(BankAccountValidator.ValidatePolishBankAccountNumber("PL61 1090 1014 0000 0712 1981 2874"));
            Assert.False(BankAccountValidator.ValidatePolishBankAccountNumber("62 1090 1014 0000 0712 1981 2874"));
        }
    }
}
