/*
 * Parses currency text to the Currency enum and converts amounts between currencies using exchange
 * rates held in a SQL Server database reached through Enterprise Library. Both public conversion
 * methods share one private path that calls the database function dbo.calculateAmount, and a
 * separate query checks whether a rate exists near a given date. Each database call creates its
 * own Database object from the configured connection, named or default.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Transactions;
using Microsoft.Practices.EnterpriseLibrary.Data;

namespace CALRAZO.Entity.Converters
{
    /// <summary>
    /// Thrown by Convert for every conversion failure, either directly when the result is NULL or
    /// in place of any other error.
    /// </summary>
    public class CurrencyConversionException : Exception
    {
        public CurrencyConversionException(string message)
            : base(message)
        { }
    }
	
    public class CurrencyConverter : ICurrencyConverter
    {
        /// <summary>
        /// Connection name from Enterprise Library configuration. It stays null when the
        /// parameterless constructor is used, which selects the default database.
        /// </summary>
        private readonly string _databaseName;

        public CurrencyConverter()
        {
        }

        public CurrencyConverter(string databaseName)
        {
            _databaseName = databaseName;
        }

        #region String2Currency

        /// <summary>
        /// Null, empty, POLSKIE and POLSKA all give PLN. Any other text must be a Currency member
        /// name, matched ignoring case, so eur gives EUR when that member exists; anything else
        /// raises NotSupportedException.
        /// </summary>
        public static Currency String2Currency(string currency)
        {
            if (string.IsNullOrEmpty(currency)
                || currency.ToUpper() == "POLSKIE"
                || currency.ToUpper() == "POLSKA")
            {
                return Currency.PLN;
            }
            try
            {
                return (Currency)Enum.Parse(typeof(Currency), currency, true);
            }
            catch (Exception)
            {
                throw new NotSupportedException("Unknown currency : " + currency);
            }
        }

        #endregion


        /// <summary>
        /// Converts at the current local time. When both currencies are equal, the amount comes
        /// back unchanged without touching the database.
        /// </summary>
        public decimal ConvertCurrency(decimal amount, Currency currency, Currency expectedCurrency)
        {
            return Convert(amount, currency, expectedCurrency, DateTime.Now);
        }

        public decimal ConvertCurrencyWithSpecifiedDate(decimal amount, Currency currency, Currency expectedCurrency, DateTime convertingDate)
        {
            return Convert(amount, currency, expectedCurrency, convertingDate);
        }

        /// <summary>
        /// Returns true when the table holds at least one rate for the currency dated within the
        /// seven days ending at rateDate, both ends included; a rate eight days older does not
        /// count. A date later than now is rejected with ArgumentException before any query runs.
        /// </summary>
        public bool IsCurrencyRateAvailable(Currency currency, DateTime rateDate)
        {
			if(rateDate > DateTimeProvider.Now)
			{
				throw new ArgumentException("Rate date can not be from future, i'm not a magician.", "rateDate");
			}

            var cmdText = "SELECT TOP 1 1 FROM [dbo].[CurrencyRate] WHERE foreignCurrency = @currency AND [date] BETWEEN DATEADD(DAY, -7, @rateDate) AND @rateDate";

            var database = CreateDatabase();
            DbCommand command = database.GetSqlStringCommand(cmdText);
            database.AddInParameter(command, "@currency", DbType.String, currency.ToString());
            database.AddInParameter(command, "@rateDate", DbType.DateTime, rateDate);
            
			object value = database.ExecuteScalar(command);
            // ExecuteScalar yields null when no row matches, which gives false.
            return value != null && (int)value == 1;
        }

        private decimal Convert(decimal amount, Currency currency, Currency expectedCurrency, DateTime convertDate)
        {
            if (currency == expectedCurrency)
            {
                return amount;
            }

            var database = CreateDatabase();
            // Suppressing the ambient transaction runs the rate lookup outside any transaction the
            // caller has open, so it neither joins that transaction nor is rolled back with it.
            using (var transaction = new TransactionScope(TransactionScopeOption.Suppress))
            {
                SqlCommand command;

                try
                {
                    // The parameter name @targetCureency must match the placeholder spelling
                    // exactly. The database function performs both the rate lookup and the
                    // arithmetic.
                    command = new SqlCommand("select dbo.calculateAmount(@date, @sourceCurrency, @targetCureency, @amount)");
                    command.CommandType = CommandType.Text;
                    command.Parameters.AddWithValue("@date", convertDate);
                    command.Parameters.AddWithValue("@sourceCurrency", currency.ToString());
                    command.Parameters.AddWithValue("@targetCureency", expectedCurrency.ToString());
                    command.Parameters.AddWithValue("@amount", amount);

                    object scalarResult = database.ExecuteScalar(command);
                    // A NULL from the function, which the message links to a missing rate, becomes
                    // a CurrencyConversionException.
                    if (scalarResult == DBNull.Value)
                    {
                        throw new CurrencyConversionException("returned value is DbNull. Possible currency doesn't exists in table CurrencyRate.");
                    }

                    var result = (decimal)scalarResult;
                    // Rounds to four decimal places with the default midpoint-to-even rule, so
                    // 2.00005 becomes 2.0000 and 2.00015 becomes 2.0002.
                    return Math.Round(result, 4);
                }
                catch (Exception ex)
                {
                    string errorMessage = string.Format("Currency conversion failed (amount: {0}, sourceCurrency: {1}, targetCurrency: {2})", amount, currency, expectedCurrency);

                    // An exception raised above keeps its own message. Any other error, such as a
                    // connection failure or a result that is not decimal, is replaced by one
                    // naming the amount and both currencies.
                    if (ex is CurrencyConversionException)
                    {
                        throw;
                    }
                    
                    throw new CurrencyConversionException(errorMessage);
                }
            }
        }

        /// <summary>
        /// Uses the configured name when one was given, otherwise the default database.
        /// </summary>
        private Database CreateDatabase()
        {
            Database database;
            if (_databaseName != null)
            {
                database = DatabaseFactory.CreateDatabase(_databaseName);
            }
            else
            {
                database = DatabaseFactory.CreateDatabase();
            }

            return database;
        }
    }
}
