/*
 * Turns a list of obligation records into one Solnonix 2.1 input document, with one add-case
 * service order per client. Convert stamps a header with today's date and the calling assembly's
 * name, then groups the obligations by ClientNumber. For each group it builds the debtor from the
 * group's first obligation and one case obligation per record, using the private helpers. The
 * ServiceOrders array keeps the order in which clients first appear in the input.
 */
using CALRAZO.Protocols.Najari_1_0.Entity;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using System;
using System.Collections.Generic;
using System.Linq;
// ReSharper disable PossibleMultipleEnumeration

namespace CALRAZO.Protocols.Najari_1_0
{
    public class NajariConverter : INajariConverter
    {
        public Input Convert(IEnumerable<Obligation> obligations)
        {
            var input = new Input
            {
                Header = new HeaderType
                {
                    Date = DateTime.Now.Date,
                    Number = "1",
                    Version = "2.1",
                    Generator = System.Reflection.Assembly.GetCallingAssembly().FullName
                }
            };

            var serviceOrders = new List<ServiceOrderType>();
            // GroupBy keeps clients in first-appearance order, so obligations A1, B1, A2 yield two
            // orders: A with two obligations, then B with one.
            foreach (var group in obligations.GroupBy(o => o.ClientNumber))
            {
                var caseInType = new CaseInType
                {
                    IDProperty = group.First().ClientNumber,
                    Debtor = CreateDebtor(group.First()),
                    CaseObligations = CreateCaseObligationsType(group)
                };

                var serviceOrder = new ServiceOrderType();

                var addCase = new AddCaseType
                {
                    OrderID = Guid.NewGuid().ToString(),
                    Case = caseInType
                };

                serviceOrder.Item = addCase;

                serviceOrders.Add(serviceOrder);
            }

            input.ServiceOrders = serviceOrders.ToArray();

            return input;
        }

        private CaseObligationsType CreateCaseObligationsType(IEnumerable<Obligation> obligations)
        {
            var caseObligations = new CaseObligationsType();
            var items = new List<CaseObligationsTypeCaseObligation>();
            foreach (var obligation in obligations)
            {
                items.Add(CreateCaseObligation(obligation));
            }

            caseObligations.Items = items.ToArray();

            return caseObligations;
        }

        private DebtorType CreateDebtor(Obligation obligation)
        {
            var debtorType = new DebtorType();
            var legalPerson = new LegalPersonType
            {
                Nip = obligation.Nip,
                Name = obligation.Name,
                SeatAddress = new AddressType()
            };

            // A unit number of "0" or empty counts as no unit. For example, street "Main", house
            // "5" and unit "2" give "Main 5 / 2", while unit "0" gives "Main 5".
            if (obligation.AddressHouseUnitNumber == "0" || string.IsNullOrEmpty(obligation.AddressHouseUnitNumber))
            {
                legalPerson.SeatAddress.Lines = new Lines(new List<string>
                {
                    obligation.AddressCode + " " + obligation.AddressCity,
                    obligation.AddressStreet + " " + obligation.AddressHouseNumber
                });
            }
            else
            {
                legalPerson.SeatAddress.Lines = new Lines(new List<string>
                {
                    obligation.AddressCode + " " + obligation.AddressCity,
                    obligation.AddressStreet + " " + obligation.AddressHouseNumber + " / " +
                    obligation.AddressHouseUnitNumber
                });
            }

            debtorType.Item = legalPerson;

            return debtorType;
        }

        private CaseObligationsTypeCaseObligation CreateCaseObligation(Obligation obligation)
        {
            // Each row becomes one case obligation, whose ID and title are both the document
            // number.
            var caseObligation = new CaseObligationsTypeCaseObligation
            {
                IDProperty = obligation.DocumentNumber,
                Title = obligation.DocumentNumber,
                Arrears = new MoneyType
                {
                    Amount = obligation.Balance.Value,
                    Currency = obligation.Currency
                },
                PaymentDate = obligation.PaymentDate.Value,
                CallSent = obligation.CallDate.Value
            };

            return caseObligation;
        }

    }
}
