using System;
using System.Collections.Generic;
using System.Linq;
using CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity;
using CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity.NegativeInformation;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using Address = CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity.NegativeInformation.Address;

namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Converters
{
    /// <summary>
    /// Reads a case of a Solnonix 2.1 GetCases response into the registry model that
    /// Order.SetOrderDataFromCase writes out. A case or obligation without the client's id is
    /// marked NoUserId, and a debtor with persons or stakeholders, which a Dormelia line has no
    /// columns for, is marked Person.
    /// </summary>
    public class CaseConverter
    {
        private static readonly Dictionary<Type, Type> ObligationTypes = new Dictionary<Type, Type>
        {
            { typeof(CaseObligationsTypeCaseObligation), typeof(Obligation) },
            { typeof(CaseObligationsTypeAlimonyObligation), typeof(AlimonyObligation) },
            { typeof(CaseObligationsTypeExecutiveObligation), typeof(ExecutiveObligation) },
            { typeof(CaseObligationsTypeSubstituteCareObligation), typeof(SubstituteCareObligation) }
        };

        public static Case ToCase(CALRAZO.Protocols.Solnonix_2_1.Schema.Output.Case @case)
        {
            var result = new Case
            {
                OrderId = @case.IDProperty,
                SystemId = @case.ID,
                ShowProvider = @case.ShowProvider,
                Debtor = @case.Debtor.Item is LegalPersonType ? Copy(@case.Debtor.Item, new LegalPerson()) : (Debtor)Copy(@case.Debtor.Item, new Consumer())
            };

            if (string.IsNullOrEmpty(@case.IDProperty))
            {
                result.NotSupportedData.Add(NotSupportedDataEnum.NoUserId);
            }

            var legalPerson = @case.Debtor.Item as LegalPersonType;
            var consumer = @case.Debtor.Item as ConsumerType;
            if (legalPerson?.Persons?.Length > 0 || legalPerson?.Stakeholders?.Length > 0 || consumer?.Persons?.Length > 0)
            {
                result.NotSupportedData.Add(NotSupportedDataEnum.Person);
            }

            foreach (var item in @case.CaseObligations.Items)
            {
                var obligation = Copy(item, (Obligation)Activator.CreateInstance(ObligationTypes[item.GetType()]));
                obligation.SystemId = (string)item.GetType().GetField("ID").GetValue(item);
                if (string.IsNullOrEmpty(obligation.IDProperty))
                {
                    obligation.NotSupportedData.Add(NotSupportedDataEnum.NoUserId);
                }
                result.Obligations.Add(obligation);
            }

            return result;
        }

        /// <summary>
        /// Sets each property of the target from the Solnonix field of the same name, when the
        /// field is there and set; an address is read into an Address the same way.
        /// </summary>
        private static T Copy<T>(object source, T target)
        {
            foreach (var property in target.GetType().GetProperties())
            {
                var value = source.GetType().GetField(property.Name)?.GetValue(source);
                if (value != null)
                {
                    property.SetValue(target, value is AddressType ? Copy(value, new Address()) : value);
                }
            }
            return target;
        }
    }
}
