/*
 * Turns a flat set of debtor obligations into one Solnonix 2.1 input document. Convert groups the
 * obligations by Pesel and builds one AddCase service order per group. CreateDebtor and
 * ConvertAddress fill the debtor from the group's first obligation, while
 * CreateCaseObligationsType and CreateCaseObligation map every obligation in the group. The header
 * carries today's date, the fixed number "1" and version "2.1", and the full name of the assembly
 * that called Convert.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using CALRAZO.Protocols.Dorvitec_1_0.Entity;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Dorvitec_1_0.Validation;

namespace CALRAZO.Protocols.Dorvitec_1_0
{
    public class DorvitecConverter : IDorvitecConverter
    {
        public Solnonix_2_1.Schema.Input.Input Convert(IEnumerable<Obligation> obligations)
        {
            var result = new Solnonix_2_1.Schema.Input.Input
            {
                Header = new HeaderType
                {
                    Date = DateTime.Now.Date,
                    Number = "1",
                    Version = "2.1",
                    Generator = Assembly.GetCallingAssembly().FullName
                }
            };

            // GroupBy keeps groups in order of first appearance and keeps obligations in input
            // order. For example, Pesels A, B, A give two cases, and A's case holds the first and
            // third obligation.
            IEnumerable<IGrouping<string, Obligation>> obligationsByDebtorPesel = obligations.GroupBy(o => o.Pesel);

            var serviceOrders = new List<Solnonix_2_1.Schema.Input.ServiceOrderType>();
            foreach (IGrouping<string, Obligation> obligationsByDebtor in obligationsByDebtorPesel)
            {
                // The case ID and all debtor details come only from the group's first obligation;
                // names or addresses on later obligations with the same Pesel are not read.
                var caseType = new Solnonix_2_1.Schema.Common.CaseInType
                {
                    IDProperty = obligationsByDebtor.First().Pesel,
                    Debtor = CreateDebtor(obligationsByDebtor.First()),
                    CaseObligations = CreateCaseObligationsType(obligationsByDebtor)
                };

                var serviceOrder = new Solnonix_2_1.Schema.Input.ServiceOrderType();
                // Every service order gets a fresh GUID, so two runs over the same data yield
                // different order IDs.
                var addCase = new Solnonix_2_1.Schema.Input.AddCaseType
                {
                    OrderID = Guid.NewGuid().ToString(),
                    Case = caseType
                };
                serviceOrder.Item = addCase;
                serviceOrders.Add(serviceOrder);
            }
            result.ServiceOrders = serviceOrders.ToArray();
            return result;
        }

        private CaseObligationsType CreateCaseObligationsType(IGrouping<string, Obligation> obligations)
        {
            CaseObligationsType result = new CaseObligationsType();
            var caseObligations = new List<CaseObligationsTypeCaseObligation>();
            foreach (Obligation obligation in obligations)
            {
                caseObligations.Add(CreateCaseObligation(obligation));
            }
            result.Items = caseObligations.ToArray();
            return result;
        }

        private CaseObligationsTypeCaseObligation CreateCaseObligation(Obligation obligation)
        {
            var result = new CaseObligationsTypeCaseObligation
            {
                IDProperty = obligation.Id,
                Title = obligation.Title,
                Arrears = new MoneyType { Amount = obligation.Amount, Currency = obligation.Currency },
                PaymentDate = (DateTime)obligation.PaymentDate,
                CallSent = (DateTime)obligation.CallSent
            };

            // Objections are written only when both types are set and they are not both 1.
            // Limitation 2 with challenging 1 gives "2-1", while 1 and 1 leaves Objections unset.
            if (obligation.ObjectionOfChallengingType != null && obligation.ObjectionOfLimitationType != null && !(obligation.ObjectionOfChallengingType == 1 && obligation.ObjectionOfLimitationType == 1))
            {
                result.Objections = string.Format("{0}-{1}", obligation.ObjectionOfLimitationType, obligation.ObjectionOfChallengingType);
            }
            // The proceeding type is written as its integer value in text; a null type stays null
            // rather than becoming an empty string.
            result.Proceedings = obligation.ProceedingType == null ? null : ((int)obligation.ProceedingType).ToString();
            return result;
        }

        private DebtorType CreateDebtor(Obligation obligation)
        {
            var debtor = new DebtorType();
            var consumer = new ConsumerType
            {
                Pesel = obligation.Pesel,
                FirstName = obligation.FirstName,
                Surname = obligation.Surname,
                Address = ConvertAddress(obligation.Address),
                DocumentType = obligation.DocumentType,
                DocumentNumber = obligation.DocumentNumber
            };
            debtor.Item = consumer;
            return debtor;
        }

        private AddressType ConvertAddress(Entity.Address address)
        {
            AddressValidator validator = new AddressValidator();
            // A null address, or one that fails AddressValidator, yields a null AddressType
            // instead of an error, so the debtor is built without an address.
            if (address != null && validator.Validate(address).IsValid)
            {
                // Three lines in fixed order: the street, then zip code and city joined by one
                // space, then the country.
                List<string> lines = new List<string>
                {
                    address.Street,
                    address.ZipCode + " " + address.City,
                    address.Country
                };

                return new AddressType
                {
                    Lines = new Lines(lines)
                };
            }

            return null;
        }
    }
}
