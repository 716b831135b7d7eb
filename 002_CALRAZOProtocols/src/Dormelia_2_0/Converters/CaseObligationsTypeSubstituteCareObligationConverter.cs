/*
 * Maps one indexed obligation of an order to a substitute care obligation record. Unlike the other
 * obligation converters it sets no title text: the order's obligation title is read as a date for
 * AsFor, and no call-sent date is set. Payment date and arrears are required; proceedings,
 * objections, currency and debt are optional. Freeze or unfreeze flags set suspension fields plus
 * a marker property.
 */
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_2_0.Entity;
using System;
using CALRAZO.Protocols.Dormelia_2_0.Converters;
using CALRAZO.Protocols.Protocols.Dormelia_2_0.Converters;

namespace CALRAZO.Protocols.Dormelia_2_0.Converters
{
    internal class CaseObligationsTypeSubstituteCareObligationConverter
    {
        public static CaseObligationsTypeSubstituteCareObligation ToEntity(Order order, int index)
        {
            CaseObligationsTypeSubstituteCareObligation caseObligationsTypeSubstituteCareObligation
                = new CaseObligationsTypeSubstituteCareObligation
                {
                    IDProperty = order.ObligationId(index),
                    PaymentDate = DateTime.Parse(order.ObligationPaymentDate(index))
                };

            // The title string is parsed with Convert.ToDateTime using the current culture. When
            // it is empty, AsFor and AsForSpecified stay unset; unparsable text throws.
            string asForStr = order.ObligationTitle(index);
            if (!string.IsNullOrEmpty(asForStr))
            {
                caseObligationsTypeSubstituteCareObligation.AsFor = Convert.ToDateTime(asForStr);
                caseObligationsTypeSubstituteCareObligation.AsForSpecified = true;
            }

            if (!string.IsNullOrEmpty(order.ObligationProceedings(index)))
                caseObligationsTypeSubstituteCareObligation.Proceedings = order.ObligationProceedings(index);

            if (!string.IsNullOrEmpty(order.ObligationObjections(index)))
                caseObligationsTypeSubstituteCareObligation.Objections
                    = ObjectionsFormatConverter.ToSolnonixFormat(order.ObligationObjections(index));

            // An empty currency becomes null and is shared by debt and arrears.
            string currency = null;
            if (!string.IsNullOrEmpty(order.ObligationCurrency(index)))
            {
                currency = order.ObligationCurrency(index);
            }

            if (!string.IsNullOrEmpty(order.ObligationDebt(index)))
            {
                caseObligationsTypeSubstituteCareObligation.Debt = new MoneyType
                {
                    Amount = Convert.ToDecimal(order.ObligationDebt(index).Replace(".", SystemValues.DecimalSeparator)),
                    Currency = currency
                };
            }

            // Arrears is always built, so a null arrears value throws. The dot is first swapped
            // for the current culture's decimal separator: "80.25" becomes "80,25" under a comma
            // culture and parses to 80.25.
            caseObligationsTypeSubstituteCareObligation.Arrears = new MoneyType
            {
                Amount = Convert.ToDecimal(order.ObligationArrears(index).Replace(".", SystemValues.DecimalSeparator)),
                Currency = currency
            };
            // A freeze sets SuspendedTo only when a suspend date is present; otherwise an unfreeze
            // sets an empty Unsuspended object. A freeze without a date sets no suspension field
            // but still gets the marker property.
            if (order.ObligationFreeze(index) && !string.IsNullOrEmpty(order.ObligationSuspendDate(index)))
            {
                if (order.ObligationFreeze(index))
                {
                    caseObligationsTypeSubstituteCareObligation.SuspendedTo
                        = Convert.ToDateTime(order.ObligationSuspendDate(index));
                    caseObligationsTypeSubstituteCareObligation.SuspendedToSpecified = true;
                }
            }
            else if (order.ObligationUnfreeze(index))
                caseObligationsTypeSubstituteCareObligation.Unsuspended = new object();

            if (order.ObligationFreeze(index) || order.ObligationUnfreeze(index))
            {
                caseObligationsTypeSubstituteCareObligation.Properties = new PropertiesTypeProperty[]
                {
                    new PropertiesTypeProperty()
                    {
                        Name = "#DormeliaInputOperation"
                    }
                };

                // When both flags are set the marker is "U".
                if (order.ObligationUnfreeze(index))
                    caseObligationsTypeSubstituteCareObligation.Properties[0].Value = "U";
                else if (order.ObligationFreeze(index))
                    caseObligationsTypeSubstituteCareObligation.Properties[0].Value = "F";
            }

            return caseObligationsTypeSubstituteCareObligation;
        }
    }
}
