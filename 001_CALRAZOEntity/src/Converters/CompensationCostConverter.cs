/*
 * Converts the fixed compensation cost from its own currency into PLN, using the exchange rate for
 * the last non-free day before the payment month.
 */
using System;

namespace CALRAZO.Entity.Converters
{
    public class CompensationCostConverter : ICompensationCostConverter
    {
        private readonly ICurrencyConverter _currencyConverter;
        public CompensationCostConverter()
        {
            _currencyConverter = new CurrencyConverter();
        }

        public CompensationCostConverter(ICurrencyConverter currencyConverter)
        {
            _currencyConverter = currencyConverter;
        }

        public decimal GetCompensationCost(DateTime paymentDate)
        {
            DateTime dateForRate = GetDateForCompensationExchangeRate(paymentDate);
            decimal compensationCost = 
                _currencyConverter.ConvertCurrencyWithSpecifiedDate(Consts.CompensationPrinciples.Cost,
                    Consts.CompensationPrinciples.Currency, Currency.PLN,
                    dateForRate);
            return compensationCost;
        }

        public DateTime GetDateForCompensationExchangeRate(DateTime paymentDate)
        {
            // Day 1 of the payment month minus one day gives the previous month's last day. For
            // example, any payment in March starts from the last day of February, then steps back
            // one day at a time while IsFreeDay reports the day free.
            DateTime dateForExchangeRate = new DateTime(paymentDate.Year, paymentDate.Month, 1).AddDays(-1);
            while (HollidaysHelper.IsFreeDay(dateForExchangeRate))
            {
                dateForExchangeRate = dateForExchangeRate.AddDays(-1);
            }

            return dateForExchangeRate;
        }
    }
}
