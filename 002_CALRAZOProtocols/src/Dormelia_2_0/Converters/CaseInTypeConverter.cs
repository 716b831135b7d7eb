/*
 * Turns an order into a case record. The debtor block is filled as either a legal person or a
 * consumer, and a typed obligations array is built by passing each indexed obligation to the
 * matching per-kind converter. Debtor kind "LP" selects the legal-person shape; every other kind,
 * including "AL" and "SC", gets the consumer shape. The obligation type is chosen by kind first
 * and by the executive flag second. Optional text fields are copied only when non-empty, leaving
 * the target at its default, and any exception during conversion is logged as an error and
 * rethrown.
 */
using System;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_2_0.Entity;
using System.Reflection;

namespace CALRAZO.Protocols.Dormelia_2_0.Converters
{
    internal class CaseInTypeConverter
    {
        public static CaseInType ToEntity(Order order)
        {
            try
            {
                CaseInType caseInType = new CaseInType
                {
                    IDProperty = order.OrderId
                };

                DebtorType debtor = new DebtorType();
                caseInType.Debtor = debtor;

                // The comparison upper-cases first, so "lp" and "Lp" also match. A null DebtorKind
                // throws a NullReferenceException, which the catch below logs and rethrows.
                if (order.DebtorKind.ToUpper() == "LP")
                {
                    SetLegalPersonData(order, debtor);
                }
                else
                {
                    SetConsumerData(order, debtor);
                }

                caseInType.CaseObligations = new CaseObligationsType();
                // Branch order matters: kinds "AL" and "SC" win over the ExecutiveObligation flag,
                // so an alimony order with that flag set still yields alimony obligations. Only
                // the remaining kinds consult the flag, and anything else gets generic case
                // obligations.
                if (order.DebtorKind.ToUpper() == "AL")
                {
                    // The array length is ObligationCount and each index from 0 to ObligationCount
                    // - 1 is passed to the converter. A count of 0 gives an empty array, and a
                    // negative count throws when the array is created.
                    caseInType.CaseObligations.Items = new CaseObligationsTypeAlimonyObligation[order.ObligationCount];
                    for (int index = 0; index < order.ObligationCount; index++)
                    {
                        caseInType.CaseObligations.Items[index] = CaseObligationsTypeAlimonyObligationConverter.ToEntity(order, index);
                    }
                }
                else if (order.DebtorKind.ToUpper() == "SC")
                {
                    caseInType.CaseObligations.Items = new CaseObligationsTypeSubstituteCareObligation[order.ObligationCount];
                    for (int index = 0; index < order.ObligationCount; index++)
                    {
                        caseInType.CaseObligations.Items[index] = CaseObligationsTypeSubstituteCareObligationConverter.ToEntity(order, index);
                    }
                }
                else if (order.ExecutiveObligation)
                {
                    caseInType.CaseObligations.Items = new CaseObligationsTypeExecutiveObligation[order.ObligationCount];
                    for (int index = 0; index < order.ObligationCount; index++)
                    {
                        caseInType.CaseObligations.Items[index] = CaseObligationsTypeExecutiveObligationConverter.ToEntity(order, index);
                    }
                }
                else
                {
                    caseInType.CaseObligations.Items = new CaseObligationsTypeCaseObligation[order.ObligationCount];
                    for (int index = 0; index < order.ObligationCount; index++)
                    {
                        caseInType.CaseObligations.Items[index] = CaseObligationsTypeCaseObligationConverter.ToEntity(order, index);
                    }
                }

                return caseInType;
            }
            catch (Exception ex)
            {
                // The exception is logged with an empty message and rethrown with a bare throw, so
                // its stack trace stays intact.
                _log.ErrorException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// Fills a consumer from the debtor fields and attaches it to the debtor only at the end,
        /// after every field has been converted.
        /// </summary>
        private static void SetConsumerData(Order order, DebtorType debtor)
        {
            ConsumerType consumer = new ConsumerType();
            if (!string.IsNullOrEmpty(order.DebtorName))
                consumer.Name = order.DebtorName;
            if (!string.IsNullOrEmpty(order.DebtorNip))
                consumer.Nip = order.DebtorNip;
            if (!string.IsNullOrEmpty(order.DebtorRegon))
                consumer.Regon = order.DebtorRegon;

            // Registration number and registry name are copied as a pair: if either is non-empty
            // both are copied, so the other may be null or empty in the output.
            if (!string.IsNullOrEmpty(order.DebtorRegistrationNumber) || !string.IsNullOrEmpty(order.DebtorRegistryName))
            {
                consumer.RegistrationNumber = order.DebtorRegistrationNumber;
                consumer.RegistryName = order.DebtorRegistryName;
            }

            if (!string.IsNullOrEmpty(order.DebtorSelvimex))
                consumer.Selvimex = order.DebtorSelvimex;

            // The seat address is created only when at least one seat line is present; otherwise
            // SeatAddress stays unset, unlike in the legal-person path.
            if (!string.IsNullOrEmpty(order.DebtorSeatAddress1) ||
                !string.IsNullOrEmpty(order.DebtorSeatAddress2) ||
                !string.IsNullOrEmpty(order.DebtorSeatAddress3) ||
                !string.IsNullOrEmpty(order.DebtorSeatAddress4))
            {
                consumer.SeatAddress = new AddressType
                {
                    Lines = new string[4]
                };

                if (!string.IsNullOrEmpty(order.DebtorSeatAddress1))
                    consumer.SeatAddress.Lines[0] = order.DebtorSeatAddress1;
                if (!string.IsNullOrEmpty(order.DebtorSeatAddress2))
                    consumer.SeatAddress.Lines[1] = order.DebtorSeatAddress2;
                if (!string.IsNullOrEmpty(order.DebtorSeatAddress3))
                    consumer.SeatAddress.Lines[2] = order.DebtorSeatAddress3;
                if (!string.IsNullOrEmpty(order.DebtorSeatAddress4))
                    consumer.SeatAddress.Lines[3] = order.DebtorSeatAddress4;
            }

            // First name, surname and citizenship are copied even when null or empty, while second
            // name is copied only when non-empty.
            consumer.FirstName = order.DebtorFirstName;
            if (!string.IsNullOrEmpty(order.DebtorSecondName))
                consumer.SecondName = order.DebtorSecondName;
            consumer.Surname = order.DebtorSurname;
            consumer.Citizenship = order.DebtorCitizenship;
            // A birthday string is converted with the current culture and marks BirthdaySpecified.
            if (!string.IsNullOrEmpty(order.DebtorBirthday))
            {
                // Convert.ToDateTime throws on text it cannot parse, which aborts the whole
                // conversion.
                consumer.Birthday = Convert.ToDateTime(order.DebtorBirthday);
                consumer.BirthdaySpecified = true;
            }
            if (!string.IsNullOrEmpty(order.DebtorPesel))
                consumer.Pesel = order.DebtorPesel;

            // Document number and type are copied together when any of series, number or type is
            // present. Series is copied only when non-empty, so a series without a number yields a
            // null or empty DocumentNumber.
            if (!string.IsNullOrEmpty(order.DebtorDocumentSeries) ||
                !string.IsNullOrEmpty(order.DebtorDocumentNumber) ||
                !string.IsNullOrEmpty(order.DebtorDocumentType))
            {
                if (!string.IsNullOrEmpty(order.DebtorDocumentSeries))
                    consumer.DocumentSeries = order.DebtorDocumentSeries;
                consumer.DocumentNumber = order.DebtorDocumentNumber;
                consumer.DocumentType = order.DebtorDocumentType;
            }

            // Address follows the same rule as the seat address: it is created only if some line
            // is present, and lines keep their positions.
            if (!string.IsNullOrEmpty(order.DebtorAddress1) ||
                !string.IsNullOrEmpty(order.DebtorAddress2) ||
                !string.IsNullOrEmpty(order.DebtorAddress3) ||
                !string.IsNullOrEmpty(order.DebtorAddress4))
            {
                consumer.Address = new AddressType
                {
                    Lines = new string[4]
                };

                if (!string.IsNullOrEmpty(order.DebtorAddress1))
                    consumer.Address.Lines[0] = order.DebtorAddress1;
                if (!string.IsNullOrEmpty(order.DebtorAddress2))
                    consumer.Address.Lines[1] = order.DebtorAddress2;
                if (!string.IsNullOrEmpty(order.DebtorAddress3))
                    consumer.Address.Lines[2] = order.DebtorAddress3;
                if (!string.IsNullOrEmpty(order.DebtorAddress4))
                    consumer.Address.Lines[3] = order.DebtorAddress4;
            }

            debtor.Item = consumer;
        }

        /// <summary>
        /// Fills a legal person from the debtor fields. It is attached to the debtor before any
        /// field is set, and Name and Nip are copied unconditionally.
        /// </summary>
        private static void SetLegalPersonData(Order order, DebtorType debtor)
        {
            LegalPersonType legalPerson = new LegalPersonType();
            debtor.Item = legalPerson;
            legalPerson.Name = order.DebtorName;
            legalPerson.Nip = order.DebtorNip;
            if (!string.IsNullOrEmpty(order.DebtorRegon))
                legalPerson.Regon = order.DebtorRegon;

            if (!string.IsNullOrEmpty(order.DebtorRegistrationNumber) || !string.IsNullOrEmpty(order.DebtorRegistryName))
            {
                legalPerson.RegistrationNumber = order.DebtorRegistrationNumber;
                legalPerson.RegistryName = order.DebtorRegistryName;
            }

            if (!string.IsNullOrEmpty(order.DebtorSelvimex))
                legalPerson.Selvimex = order.DebtorSelvimex;

            // The seat address is always created here; with all four seat lines empty it holds
            // four null slots.
            legalPerson.SeatAddress = new AddressType
            {
                Lines = new string[4]
            };
            if (!string.IsNullOrEmpty(order.DebtorSeatAddress1))
                legalPerson.SeatAddress.Lines[0] = order.DebtorSeatAddress1;
            if (!string.IsNullOrEmpty(order.DebtorSeatAddress2))
                legalPerson.SeatAddress.Lines[1] = order.DebtorSeatAddress2;
            if (!string.IsNullOrEmpty(order.DebtorSeatAddress3))
                legalPerson.SeatAddress.Lines[2] = order.DebtorSeatAddress3;
            if (!string.IsNullOrEmpty(order.DebtorSeatAddress4))
                legalPerson.SeatAddress.Lines[3] = order.DebtorSeatAddress4;

            // Personal fields are optional for a legal person and are copied only when non-empty.
            if (!string.IsNullOrEmpty(order.DebtorFirstName))
                legalPerson.FirstName = order.DebtorFirstName;
            if (!string.IsNullOrEmpty(order.DebtorSecondName))
                legalPerson.SecondName = order.DebtorSecondName;
            if (!string.IsNullOrEmpty(order.DebtorSurname))
                legalPerson.Surname = order.DebtorSurname;
            if (!string.IsNullOrEmpty(order.DebtorCitizenship))
                legalPerson.Citizenship = order.DebtorCitizenship;
            if (!string.IsNullOrEmpty(order.DebtorBirthday))
            {
                // Parsed with the current culture; unparsable text throws and ends the conversion.
                legalPerson.Birthday = Convert.ToDateTime(order.DebtorBirthday);
                legalPerson.BirthdaySpecified = true;
            }
            if (!string.IsNullOrEmpty(order.DebtorPesel))
                legalPerson.Pesel = order.DebtorPesel;

            if (!string.IsNullOrEmpty(order.DebtorDocumentSeries) ||
                !string.IsNullOrEmpty(order.DebtorDocumentNumber) ||
                !string.IsNullOrEmpty(order.DebtorDocumentType))
            {
                if (!string.IsNullOrEmpty(order.DebtorDocumentSeries))
                    legalPerson.DocumentSeries = order.DebtorDocumentSeries;
                legalPerson.DocumentNumber = order.DebtorDocumentNumber;
                legalPerson.DocumentType = order.DebtorDocumentType;
            }

            // With no debtor address line the method returns early and Address stays unset. Any
            // step added below this return is skipped for such orders.
            if (string.IsNullOrEmpty(order.DebtorAddress1) &&
                string.IsNullOrEmpty(order.DebtorAddress2) &&
                string.IsNullOrEmpty(order.DebtorAddress3) &&
                string.IsNullOrEmpty(order.DebtorAddress4))
                return;

            legalPerson.Address = new AddressType
            {
                Lines = new string[4]
            };
            if (!string.IsNullOrEmpty(order.DebtorAddress1))
                legalPerson.Address.Lines[0] = order.DebtorAddress1;
            if (!string.IsNullOrEmpty(order.DebtorAddress2))
                legalPerson.Address.Lines[1] = order.DebtorAddress2;
            if (!string.IsNullOrEmpty(order.DebtorAddress3))
                legalPerson.Address.Lines[2] = order.DebtorAddress3;
            if (!string.IsNullOrEmpty(order.DebtorAddress4))
                legalPerson.Address.Lines[3] = order.DebtorAddress4;
        }

        /// <summary>
        /// The logger is named after this class, taken from the type initializer's declaring type.
        /// </summary>
        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
