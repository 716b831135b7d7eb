/*
 * Maps one indexed obligation of an order to a generic case obligation record, used when the order
 * is neither alimony, substitute care nor executive. Title, payment date, arrears and call-sent
 * date are required; proceedings, objections, currency and debt are optional. The freeze and
 * unfreeze flags set the suspension fields and one marker property that names the requested
 * operation.
 */
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_2_0.Entity;
using System;
using CALRAZO.Protocols.Dormelia_2_0.Converters;
using CALRAZO.Protocols.Protocols.Dormelia_2_0.Converters;

namespace CALRAZO.Protocols.Dormelia_2_0.Converters
{
    internal class CaseObligationsTypeCaseObligationConverter
    {
        public static CaseObligationsTypeCaseObligation ToEntity(Order order, int index)
        {
            CaseObligationsTypeCaseObligation caseObligationsTypeCaseObligation
                = new CaseObligationsTypeCaseObligation
                {
                    IDProperty = order.ObligationId(index),
                    Title = order.ObligationTitle(index),
                    PaymentDate = DateTime.Parse(order.ObligationPaymentDate(index))
                };

            if (!string.IsNullOrEmpty(order.ObligationProceedings(index)))
                caseObligationsTypeCaseObligation.Proceedings = order.ObligationProceedings(index);

            if (!string.IsNullOrEmpty(order.ObligationObjections(index)))
                caseObligationsTypeCaseObligation.Objections
                    = ObjectionsFormatConverter.ToSolnonixFormat(order.ObligationObjections(index));

            string currency = null;
            if (!string.IsNullOrEmpty(order.ObligationCurrency(index)))
            {
                currency = order.ObligationCurrency(index);
            }

            // Debt is added only when its text is non-empty. The dot is swapped for the current
            // culture's decimal separator so that Convert.ToDecimal can read it: "10.5" becomes
            // "10,5" under a comma culture and parses to 10.5.
            if (!string.IsNullOrEmpty(order.ObligationDebt(index)))
            {
                caseObligationsTypeCaseObligation.Debt = new MoneyType
                {
                    Amount = Convert.ToDecimal(order.ObligationDebt(index).Replace(".", SystemValues.DecimalSeparator)),
                    Currency = currency
                };
            }

            // Arrears is always built and shares the possibly null currency; a null arrears string
            // throws.
            caseObligationsTypeCaseObligation.Arrears = new MoneyType
            {
                Amount = Convert.ToDecimal(order.ObligationArrears(index).Replace(".", SystemValues.DecimalSeparator)),
                Currency = currency
            };
            // The call-sent date is mandatory here: DateTime.Parse throws on null or unparsable
            // text, and no CallSentSpecified flag is set.
            caseObligationsTypeCaseObligation.CallSent = DateTime.Parse(order.ObligationCallSent(index));
            // Suspension needs both the freeze flag and a suspend date. Otherwise an unfreeze sets
            // Unsuspended and its Specified flag, and a freeze without a date sets no suspension
            // field.
            if (order.ObligationFreeze(index) && !string.IsNullOrEmpty(order.ObligationSuspendDate(index)))
            {
                if (order.ObligationFreeze(index))
                {
                    caseObligationsTypeCaseObligation.SuspendedTo = Convert.ToDateTime(order.ObligationSuspendDate(index));
                    caseObligationsTypeCaseObligation.SuspendedToSpecified = true;
                }
            }
            else if (order.ObligationUnfreeze(index))
            {
                caseObligationsTypeCaseObligation.Unsuspended = new object();
                caseObligationsTypeCaseObligation.UnsuspendedSpecified = true;
            }

            if (order.ObligationFreeze(index) || order.ObligationUnfreeze(index))
            {
                caseObligationsTypeCaseObligation.Properties = new PropertiesTypeProperty[]
                {
                    new PropertiesTypeProperty()
                    {
                        Name = "#DormeliaInputOperation"
                    }
                };

                // Unfreeze takes precedence for the marker value when both flags are set.
                if (order.ObligationUnfreeze(index))
                    caseObligationsTypeCaseObligation.Properties[0].Value = "U";
                else if (order.ObligationFreeze(index))
                    caseObligationsTypeCaseObligation.Properties[0].Value = "F";
            }

            return caseObligationsTypeCaseObligation;
        }
    }
}
