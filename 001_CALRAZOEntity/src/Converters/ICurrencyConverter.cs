using System;

namespace CALRAZO.Entity.Converters
{
    public interface ICurrencyConverter
    {
        /// <summary>
        /// No date is given here, unlike ConvertCurrencyWithSpecifiedDate, so the rate date is left
        /// to the implementation.
        /// </summary>
        decimal ConvertCurrency(decimal amount, Currency currency, Currency expectedCurrency);

        /// <summary>
        /// Converts amount from specified currency to other (using exchange rate specified for specific day)
        /// </summary>
        /// <param name="amount">Amount which should be converted.</param>
        /// <param name="currency">Specify which currency convert from.</param>
        /// <param name="expectedCurrency">Specify which currency convert to.</param>
        /// <param name="convertingDate">The date of exchange rate which should be used for conversion.</param>
        decimal ConvertCurrencyWithSpecifiedDate(decimal amount, Currency currency, Currency expectedCurrency,
                                                 DateTime convertingDate);

        /// <summary>
        /// Checks weather given <paramref name="currency"/> has exchange rate specified in DB for specified <paramref name="rateDate"/>.
        /// </summary>
        /// <param name="currency">Currency to check.</param>
        /// <param name="rateDate">Date for which currency should be valid.</param>
        /// <returns>If currency has exchange rate specified in DB for specified <paramref name="rateDate"/> method returns true, otherwise false.</returns>
        bool IsCurrencyRateAvailable(Currency currency, DateTime rateDate);
    }
}
