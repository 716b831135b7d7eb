/*
 * Maps KIP consumer data to a Solnonix Consumer. Names are copied, the document and identity
 * numbers are wrapped in their Solnonix types, and the residence and correspondence fields go
 * through the same address builder. The address builder turns a country name into a code from the
 * CountryCodes resources and packs street, city and country into three lines. Only the
 * KIP-to-Solnonix direction is implemented.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CountryCodes = CALRAZO.Protocols.Resources.CountryCodes;

namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    public class ConsumerConverter : IConverter<Consumer, ConsumerDataType>
    {
        public Consumer ToEntity(ConsumerDataType kipObject)
        {
            if (kipObject == null)
            {
                throw new ArgumentNullException("kipObject");
            }

            // IsPolishCitizen is set to true for every consumer, whatever the input holds.
            var consumer = new Consumer
            {
                FirstName = kipObject.FirstName,
                Surname = kipObject.Surname,
                IsPolishCitizen = true,
                DocumentNumber = ConvertDocumentNumberToSolnonix(kipObject.DocumentNumberType, kipObject.DocumentNumberValue),
                IdentityNumber = ConvertConsumerIdentityNumberToSolnonix(kipObject.Pesel),
                Address = ConvertAddressToSolnonix(
                    kipObject.Country,
                    kipObject.City,
                    kipObject.ZipCode,
                    kipObject.Street,
                    kipObject.HouseNumber),
                MailingAddress = ConvertAddressToSolnonix(
                    kipObject.CorrespondenceCountry,
                    kipObject.CorrespondenceCity,
                    kipObject.CorrespondenceZipCode,
                    kipObject.CorrespondenceStreet,
                    kipObject.CorrespondenceHouseNumber)
            };

            return consumer;
        }

        public ConsumerDataType FromEntity(Consumer entityConsumer)
        {
            throw new NotImplementedException();
        }

        private Address ConvertAddressToSolnonix(string country, string city, string zipCode, string street, string houseNumber)
        {
            // The country is looked up by exact key in the invariant-culture set without parent
            // fallback; an unknown or null country gives a null code, not an error.
            string countryCode =
                CountryCodes.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, createIfNotExists: true, tryParents: false)
                    .Cast<DictionaryEntry>()
                    .Where(entry => (string)entry.Key == country)
                    .Select(entry => entry.Value.ToString())
                    .FirstOrDefault();

            // With street "S" and house number "5" the first line is "S 5"; with an empty house
            // number it is "S"; with a null street and house number "5" it is " 5".
            string[] addressLines =
                {
                    string.IsNullOrEmpty(houseNumber) ? street : string.Format("{0} {1}", street, houseNumber),
                    string.IsNullOrEmpty(zipCode) ? city : string.Format("{0} {1}", zipCode, city),
                    countryCode
                };
            // Null is returned only when all three lines are null or empty; otherwise all three
            // are kept, empty ones included.
            if (addressLines.All(string.IsNullOrEmpty))
            {
                return null;
            }

            var address = new Address
            {
                Line = addressLines
            };
            return address;
        }

        private DocumentNumber ConvertDocumentNumberToSolnonix(string documentNumberType, string documentNumberValue)
        {
            // A value without a type still produces a number, as a CustomNumber with a null type.
            if (string.IsNullOrEmpty(documentNumberType)
                && string.IsNullOrEmpty(documentNumberValue))
            {
                return null;
            }

            var documentNumber = new DocumentNumber();

            // "do" in any letter case maps to IdCard (ToLower uses the current culture); every
            // other type passes through as a CustomNumber with its raw text.
            DocumentNumberEnum? documentNumberTypeValue =
                (documentNumberType != null) && (documentNumberType.ToLower() == "do")
                    ? DocumentNumberEnum.IdCard
                    : (DocumentNumberEnum?)null;

            documentNumber.Item = documentNumberTypeValue.HasValue
                ? new DocumentNumberTypeNumber(documentNumberTypeValue.Value, documentNumberValue)
                : (object)new CustomNumber(documentNumberType, documentNumberValue);

            return documentNumber;
        }

        private ConsumerIdentityNumber ConvertConsumerIdentityNumberToSolnonix(string identityNumberValue)
        {
            // Always created, even when the identity value is null or empty.
            var identityNumber = new ConsumerIdentityNumber
            {
                Item = identityNumberValue
            };

            return identityNumber;
        }
    }
}
