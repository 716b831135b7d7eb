/*
 * Contract that gives a compensation cost amount and an exchange-rate date for a payment date.
 */
using System;

namespace CALRAZO.Entity.Converters
{
    public interface ICompensationCostConverter
    {
        decimal GetCompensationCost(DateTime paymentDate);
        DateTime GetDateForCompensationExchangeRate(DateTime paymentDate);
    }
}
