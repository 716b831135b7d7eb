/*
 * Maps one indexed obligation of an order to an executive obligation record, which carries the
 * execution title details alongside the usual money and suspension data. The order's obligation
 * title becomes ExecutiveType, and signature, deciding authority and the executive and payment
 * dates are read unconditionally. Arrears and call-sent date are always read; debt, currency,
 * proceedings and objections only when present. Freeze or unfreeze flags add suspension data and a
 * marker property.
 */
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_2_0.Entity;
using System;
using CALRAZO.Protocols.Dormelia_2_0.Converters;
using CALRAZO.Protocols.Protocols.Dormelia_2_0.Converters;

namespace CALRAZO.Protocols.Dormelia_2_0.Converters
{
    internal class CaseObligationsTypeExecutiveObligationConverter
    {
        public static CaseObligationsTypeExecutiveObligation ToEntity(Order order, int index)
        {
            // Both dates in this initializer go through DateTime.Parse, so a null or unparsable
            // executive or payment date throws before the record exists.
            CaseObligationsTypeExecutiveObligation caseObligationsTypeExecutiveObligation
                = new CaseObligationsTypeExecutiveObligation
                {
                    IDProperty = order.ObligationId(index),
                    ExecutiveType = order.ObligationTitle(index),
                    Signature = order.ObligationSignature(index),
                    ExecutiveObligationDate = DateTime.Parse(order.ObligationExecutiveObligationDate(index)),
                    DecidingAuthority = order.ObligationDecidingAuthority(index),
                    PaymentDate = DateTime.Parse(order.ObligationPaymentDate(index))
            };

            if (!string.IsNullOrEmpty(order.ObligationProceedings(index)))
                caseObligationsTypeExecutiveObligation.Proceedings = order.ObligationProceedings(index);

            if (!string.IsNullOrEmpty(order.ObligationObjections(index)))
                caseObligationsTypeExecutiveObligation.Objections
                    = ObjectionsFormatConverter.ToSolnonixFormat(order.ObligationObjections(index));

            // The call-sent date is required here: a missing value throws rather than being left
            // unset.
            caseObligationsTypeExecutiveObligation.CallSent = DateTime.Parse(order.ObligationCallSent(index));

            // An empty currency becomes null; debt and arrears share it.
            string currency = null;
            if (!string.IsNullOrEmpty(order.ObligationCurrency(index)))
            {
                currency = order.ObligationCurrency(index);
            }

            // Amounts replace the dot with the current culture's decimal separator before parsing:
            // with a comma separator, "250.00" becomes "250,00" and parses to 250.00.
            if (!string.IsNullOrEmpty(order.ObligationDebt(index)))
                caseObligationsTypeExecutiveObligation.Debt = new MoneyType
                {
                    Amount = Convert.ToDecimal(order.ObligationDebt(index).Replace(".", SystemValues.DecimalSeparator)),
                    Currency = currency
                };
            caseObligationsTypeExecutiveObligation.Arrears = new MoneyType
            {
                Amount = Convert.ToDecimal(order.ObligationArrears(index).Replace(".", SystemValues.DecimalSeparator)),
                Currency = currency
            };
            // SuspendedTo is set only when the freeze flag and a suspend date are both present.
            // Otherwise an unfreeze sets Unsuspended and its Specified flag, and a freeze without
            // a date sets neither.
            if (order.ObligationFreeze(index) && !string.IsNullOrEmpty(order.ObligationSuspendDate(index)))
            {
                if (order.ObligationFreeze(index))
                {
                    caseObligationsTypeExecutiveObligation.SuspendedTo
                        = Convert.ToDateTime(order.ObligationSuspendDate(index));
                    caseObligationsTypeExecutiveObligation.SuspendedToSpecified = true;
                }
            }
            else if (order.ObligationUnfreeze(index))
            {
                caseObligationsTypeExecutiveObligation.Unsuspended = new object();
                caseObligationsTypeExecutiveObligation.UnsuspendedSpecified = true;
            }

            // A single marker property is added when either flag is set. Its value is "U" for
            // unfreeze, which wins over freeze, and "F" otherwise.
            if (order.ObligationFreeze(index) || order.ObligationUnfreeze(index))
            {
                caseObligationsTypeExecutiveObligation.Properties = new PropertiesTypeProperty[]
                {
                    new PropertiesTypeProperty()
                    {
                        Name = "#DormeliaInputOperation"
                    }
                };

                if (order.ObligationUnfreeze(index))
                    caseObligationsTypeExecutiveObligation.Properties[0].Value = "U";
                else if (order.ObligationFreeze(index))
                    caseObligationsTypeExecutiveObligation.Properties[0].Value = "F";
            }

            return caseObligationsTypeExecutiveObligation;
        }
    }
}
