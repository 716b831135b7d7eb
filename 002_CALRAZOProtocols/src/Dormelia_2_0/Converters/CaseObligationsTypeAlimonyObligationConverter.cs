/*
 * Maps one indexed obligation of an order to an alimony obligation record. Payment date, arrears
 * and the freeze state are always evaluated; proceedings, objections, call-sent date, currency and
 * debt are filled only when present. The freeze and unfreeze flags drive both the suspension
 * fields and a single marker property that names the requested operation.
 */
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_2_0.Entity;
using System;
using CALRAZO.Protocols.Dormelia_2_0.Converters;
using CALRAZO.Protocols.Protocols.Dormelia_2_0.Converters;

namespace CALRAZO.Protocols.Dormelia_2_0.Converters
{
    internal class CaseObligationsTypeAlimonyObligationConverter
    {
        public static CaseObligationsTypeAlimonyObligation ToEntity(Order order, int index)
        {
            // DateTime.Parse throws on a null or unparsable payment date before anything else is
            // set.
            CaseObligationsTypeAlimonyObligation caseObligationsTypeAlimonyObligation
                = new CaseObligationsTypeAlimonyObligation
                {
                    IDProperty = order.ObligationId(index),
                    Title = order.ObligationTitle(index),
                    PaymentDate = DateTime.Parse(order.ObligationPaymentDate(index))
                };

            if (!string.IsNullOrEmpty(order.ObligationProceedings(index)))
                caseObligationsTypeAlimonyObligation.Proceedings = order.ObligationProceedings(index);

            if (!string.IsNullOrEmpty(order.ObligationObjections(index)))
                caseObligationsTypeAlimonyObligation.Objections = ObjectionsFormatConverter.ToSolnonixFormat(order.ObligationObjections(index));

            // The call-sent date is optional here, and CallSentSpecified is set explicitly either
            // way.
            if (!string.IsNullOrEmpty(order.ObligationCallSent(index)))
            {
                caseObligationsTypeAlimonyObligation.CallSent = Convert.ToDateTime(order.ObligationCallSent(index));
                caseObligationsTypeAlimonyObligation.CallSentSpecified = true;
            }
            else
            {
                caseObligationsTypeAlimonyObligation.CallSentSpecified = false;
            }

            // An empty currency becomes null and is shared by the debt and arrears amounts.
            string currency = null;
            if (!string.IsNullOrEmpty(order.ObligationCurrency(index)))
            {
                currency = order.ObligationCurrency(index);
            }

            if (!string.IsNullOrEmpty(order.ObligationDebt(index)))
            {
                caseObligationsTypeAlimonyObligation.Debt = new MoneyType
                {
                    Amount = Convert.ToDecimal(order.ObligationDebt(index).Replace(".", SystemValues.DecimalSeparator)),
                    Currency = currency
                };
            }

            // Arrears is always built, so a null arrears string throws. The dot is replaced with
            // the current culture's decimal separator before Convert.ToDecimal parses: with a
            // comma separator, "1234.56" becomes "1234,56" and parses to 1234.56.
            caseObligationsTypeAlimonyObligation.Arrears = new MoneyType
            {
                Amount = Convert.ToDecimal(order.ObligationArrears(index).Replace(".", SystemValues.DecimalSeparator)),
                Currency = currency
            };
            // A freeze needs a suspend date to set SuspendedTo. A freeze without a date sets
            // neither suspension field but still gets the marker below. An unfreeze sets an empty
            // Unsuspended object only when this first branch is not taken.
            if (order.ObligationFreeze(index) && !string.IsNullOrEmpty(order.ObligationSuspendDate(index)))
            {
                if (order.ObligationFreeze(index))
                {
                    caseObligationsTypeAlimonyObligation.SuspendedTo = Convert.ToDateTime(order.ObligationSuspendDate(index));
                    caseObligationsTypeAlimonyObligation.SuspendedToSpecified = true;
                }
            }
            else if (order.ObligationUnfreeze(index))
                caseObligationsTypeAlimonyObligation.Unsuspended = new object();

            if (order.ObligationFreeze(index) || order.ObligationUnfreeze(index))
            {
                caseObligationsTypeAlimonyObligation.Properties = new PropertiesTypeProperty[]
                {
                    new PropertiesTypeProperty()
                    {
                        Name = "#DormeliaInputOperation"
                    }
                };

                // When both flags are set "U" wins, even though the freeze branch may already have
                // set SuspendedTo.
                if (order.ObligationUnfreeze(index))
                    caseObligationsTypeAlimonyObligation.Properties[0].Value = "U";
                else if (order.ObligationFreeze(index))
                    caseObligationsTypeAlimonyObligation.Properties[0].Value = "F";
            }

            return caseObligationsTypeAlimonyObligation;
        }
    }
}
