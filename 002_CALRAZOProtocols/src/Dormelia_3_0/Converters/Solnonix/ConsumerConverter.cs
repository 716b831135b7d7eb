/*
 * Converts consumer identity data between Dormelia's flat ConsumerDataType and the Solnonix
 * Consumer record. Names copy straight across. The identity number becomes either a bare PESEL
 * string or a typed CustomNumber, and four flat address lines become an Address, or null when all
 * are empty. The document type goes through an enum converter and falls back to a CustomNumber for
 * unknown types. The private helpers come in pairs, one for each direction, and either build the
 * Solnonix part or write into the Dormelia result.
 */
using System;
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using CALRAZO.Protocols.Dormelia_3_0.Resources;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class ConsumerConverter : IConverter<Consumer, ConsumerDataType>
    {
        /// <summary>
        /// Maps document type text to DocumentNumberEnum and back; a null from ToSolnonix means the
        /// text names no known document kind.
        /// </summary>
        private readonly IConverter<DocumentNumberEnum?, string> _documentConverter;

        /// <summary>
        /// The default reads labels from the DocumentNumbers resources, so type text may be either
        /// the enum member name or its resource label.
        /// </summary>
        public ConsumerConverter() : this(new EnumConverter<DocumentNumberEnum>(DocumentNumbers.ResourceManager)) { }

        public ConsumerConverter(IConverter<DocumentNumberEnum?, string> documentConverter)
        {
            _documentConverter = documentConverter ??
                                 throw new ArgumentNullException(nameof(documentConverter));
        }
        public Consumer ToSolnonix(ConsumerDataType dormeliaConsumer)
        {
            if (dormeliaConsumer == null)
                throw new ArgumentNullException(nameof(dormeliaConsumer));
            
            // IsPolishCitizen uses the same test as ConvertConsumerIdentityNumberToSolnonix: it is
            // true when the identity type is empty or equals pesel after trimming and
            // lower-casing. For example, " PESEL " gives true and "passport" gives false.
            return new Consumer
                       {
                           FirstName = dormeliaConsumer.FirstName,
                           SecondName = dormeliaConsumer.SecondName,
                           Surname = dormeliaConsumer.Surname,
                           IdentityNumber = ConvertConsumerIdentityNumberToSolnonix(dormeliaConsumer.IdentityNumberType, dormeliaConsumer.IdentityNumberValue),
                           IsPolishCitizen = string.IsNullOrEmpty(dormeliaConsumer.IdentityNumberType) || dormeliaConsumer.IdentityNumberType.Trim().ToLower().Equals("pesel"),
                           Address = ConvertAddressToSolnonix(dormeliaConsumer),
                           MailingAddress = ConvertAddressForMail(dormeliaConsumer),
                           DocumentNumber = ConvertDocumentNumberToSolnonix(dormeliaConsumer.DocumentNumberType, dormeliaConsumer.DocumentNumberValue),
                       };
        }

        public ConsumerDataType ToDormelia(Consumer solnonixConsumer)
        {
            if (solnonixConsumer == null)
            {
                throw new ArgumentNullException(nameof(solnonixConsumer));
            }

            var result = new ConsumerDataType
                       {
                           FirstName = solnonixConsumer.FirstName,
                           SecondName = solnonixConsumer.SecondName,
                           Surname = solnonixConsumer.Surname
                           };
            // IdentityNumber is dereferenced without a null check, so the partner consumer must
            // supply it; a missing Address or MailingAddress leaves the matching lines unset.
            ConvertIdentityNumberToDormelia(solnonixConsumer.IdentityNumber, result);
            ConvertAddressToDormelia(solnonixConsumer.Address, result);
            ConvertAddressForMailToDormelia(solnonixConsumer.MailingAddress, result);
            // The document number is optional, and a null one leaves DocumentNumberType and
            // DocumentNumberValue unset.
            ConvertDocumentNumberToDormelia(solnonixConsumer.DocumentNumber, result);
            return result;
        }

        /// <summary>
        /// Only two Item shapes are recognized. An enum-typed number goes back through the document
        /// converter, which gives the resource label when one exists and the member name otherwise,
        /// while a CustomNumber copies its raw type and value. Any other Item leaves both fields
        /// unset.
        /// </summary>
        private void ConvertDocumentNumberToDormelia(DocumentNumber documentNumber, ConsumerDataType dormeliaConsumer)
        {
            if (documentNumber == null || documentNumber.Item == null)
            {
                return;
            }

            var documentNumberTypeNumber = documentNumber.Item as DocumentNumberTypeNumber;
            if (documentNumberTypeNumber != null)
            {
                dormeliaConsumer.DocumentNumberType = _documentConverter.ToDormelia(documentNumberTypeNumber.Type);
                dormeliaConsumer.DocumentNumberValue = documentNumberTypeNumber.Value;
                return;
            }

            var customNumber = documentNumber.Item as CustomNumber;
            if (customNumber != null)
            {
                dormeliaConsumer.DocumentNumberType = customNumber.Type;
                dormeliaConsumer.DocumentNumberValue = customNumber.Value;
                return;
            }
        }

        /// <summary>
        /// A CustomNumber is checked first; otherwise a non-empty string Item is taken as a PESEL.
        /// An outbound empty type with value "123" therefore comes back with type "PESEL" rather
        /// than empty. An empty string leaves both fields unset.
        /// </summary>
        private void ConvertIdentityNumberToDormelia(ConsumerIdentityNumber identityNumber, ConsumerDataType dormeliaConsumer)
        {
            var customNumber = identityNumber.Item as CustomNumber;
            if (customNumber != null)
            {
                dormeliaConsumer.IdentityNumberType = customNumber.Type;
                dormeliaConsumer.IdentityNumberValue = customNumber.Value;
                return;
            }

            var pesel = identityNumber.Item as string;
            if (!string.IsNullOrEmpty(pesel))
            {
                dormeliaConsumer.IdentityNumberType = "PESEL";
                dormeliaConsumer.IdentityNumberValue = pesel;
                return;
            }
        }

        /// <summary>
        /// Copies up to four lines by position and skips null or empty ones, so a gap in the middle
        /// keeps later lines in their own slots and lines past the fourth are dropped. Line must be
        /// non-null whenever the address itself is.
        /// </summary>
        private void ConvertAddressForMailToDormelia(Address addressForMail, ConsumerDataType dormeliaConsumer)
        {
            if (addressForMail == null) return;
            if (addressForMail.Line.Length > 0 && !string.IsNullOrEmpty(addressForMail.Line[0]))
            {
                dormeliaConsumer.AddressForMailLine1 = addressForMail.Line[0];
            }
            if (addressForMail.Line.Length > 1 && !string.IsNullOrEmpty(addressForMail.Line[1]))
            {
                dormeliaConsumer.AddressForMailLine2 = addressForMail.Line[1];
            }
            if (addressForMail.Line.Length > 2 && !string.IsNullOrEmpty(addressForMail.Line[2]))
            {
                dormeliaConsumer.AddressForMailLine3 = addressForMail.Line[2];
            }
            if (addressForMail.Line.Length > 3 && !string.IsNullOrEmpty(addressForMail.Line[3]))
            {
                dormeliaConsumer.AddressForMailLine4 = addressForMail.Line[3];
            }
        }

        /// <summary>
        /// Uses the same positional copy as the mailing address, writing into AddressLine1 to
        /// AddressLine4.
        /// </summary>
        private void ConvertAddressToDormelia(Address address, ConsumerDataType dormeliaConsumer)
        {
            if (address == null) return;
            if (address.Line.Length > 0 && !string.IsNullOrEmpty(address.Line[0]))
            {
                dormeliaConsumer.AddressLine1 = address.Line[0];
            }
            if (address.Line.Length > 1 && !string.IsNullOrEmpty(address.Line[1]))
            {
                dormeliaConsumer.AddressLine2 = address.Line[1];
            }
            if (address.Line.Length > 2 && !string.IsNullOrEmpty(address.Line[2]))
            {
                dormeliaConsumer.AddressLine3 = address.Line[2];
            }
            if (address.Line.Length > 3 && !string.IsNullOrEmpty(address.Line[3]))
            {
                dormeliaConsumer.AddressLine4 = address.Line[3];
            }
        }

        /// <summary>
        /// All four slots are kept, including null or empty ones, so positions survive the round
        /// trip; only an all-empty set returns null. For example, lines (null, "Main St", null,
        /// null) give a four-element Line array with the street in slot 1.
        /// </summary>
        private Address ConvertAddressForMail(ConsumerDataType dormeliaConsumer)
        {
            var mailAddresses = new[]
                           {
                               dormeliaConsumer.AddressForMailLine1, 
                               dormeliaConsumer.AddressForMailLine2, 
                               dormeliaConsumer.AddressForMailLine3, 
                               dormeliaConsumer.AddressForMailLine4
                           };
            if (mailAddresses.All(string.IsNullOrEmpty)) return null; 
            return new Address { Line = mailAddresses };
        }

        /// <summary>
        /// Follows the same rule as the mailing address, built from AddressLine1 to AddressLine4.
        /// </summary>
        private Address ConvertAddressToSolnonix(ConsumerDataType dormeliaConsumer)
        {
            var addresses = new[]
                           {
                               dormeliaConsumer.AddressLine1, 
                               dormeliaConsumer.AddressLine2, 
                               dormeliaConsumer.AddressLine3, 
                               dormeliaConsumer.AddressLine4
                           };
            if (addresses.All(string.IsNullOrEmpty)) return null; 
            return new Address { Line = addresses };
        }

        private DocumentNumber ConvertDocumentNumberToSolnonix(string documentNumberType, string documentNumberValue)
        {
            // A document number is produced when either the type or the value is present, so a
            // value with no type still yields an item.
            if (string.IsNullOrEmpty(documentNumberType) && string.IsNullOrEmpty(documentNumberValue)) return null;

            var result = new DocumentNumber();
            // With the default enum converter, a null type yields null and so becomes a
            // CustomNumber with a null type. A type that parses as a member name or matches a
            // resource label becomes a DocumentNumberTypeNumber, and anything else is kept
            // verbatim in a CustomNumber.
            var enumValue = _documentConverter.ToSolnonix(documentNumberType);
            result.Item = enumValue == null
                                    ? (object)new CustomNumber(documentNumberType, documentNumberValue)
                                    : new DocumentNumberTypeNumber(enumValue.Value, documentNumberValue);
            return result;
        }

        private ConsumerIdentityNumber ConvertConsumerIdentityNumberToSolnonix(string identityNumberType, string identityNumberValue)
        {
            var result = new ConsumerIdentityNumber();
            //Jeżeli konsument jest obywatelem polskim to IdentityNumberType będzie ustawiony na PESEL lub na pusty
            if (string.IsNullOrEmpty(identityNumberType) || identityNumberType.Trim().ToLower().Equals("pesel"))
            {
                // The value is stored as a plain string with no type tag, and
                // ConvertIdentityNumberToDormelia reads that back as PESEL.
                result.Item = identityNumberValue;
            }
            else
            {
                // Any other type text travels with its value in a CustomNumber, kept exactly as
                // given, including its case and spaces.
                result.Item = new CustomNumber(identityNumberType, identityNumberValue);
            }
            return result;
        }
    }
}
