// Stand-in for SQL Server behind Enterprise Library's Database: a CurrencyRate table read from
// CurrencyRates/<database name>.csv (currency;yyyy-MM-dd;rate in PLN), answering only the two
// statements that CALRAZO.Entity's CurrencyConverter sends.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    public class Database
    {
        private readonly List<Tuple<string, DateTime, decimal>> _currencyRates;

        internal Database(string fileName)
        {
            _currencyRates = File.ReadAllLines(fileName)
                .Where(line => line.Trim().Length > 0)
                .Select(line => line.Split(';'))
                .Select(f => Tuple.Create(f[0].Trim(),
                                          DateTime.ParseExact(f[1].Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture),
                                          decimal.Parse(f[2].Trim(), CultureInfo.InvariantCulture)))
                .ToList();
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            return new SqlCommand(query);
        }

        public void AddInParameter(DbCommand command, string name, DbType dbType, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = name;
            parameter.DbType = dbType;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        /// <summary>
        /// Unlike the real Database, which runs the command on the server, this stub works answers
        /// out from the CSV rows: amount times source rate over target rate, each the latest on or
        /// before the date (PLN is 1), else DBNull; for the CurrencyRate query, 1 when a rate falls
        /// within the seven days up to the date.
        /// </summary>
        public object ExecuteScalar(DbCommand command)
        {
            string text = command.CommandText.Trim();
            if (text.StartsWith("select dbo.calculateAmount(", StringComparison.OrdinalIgnoreCase))
            {
                DateTime date = (DateTime)command.Parameters["@date"].Value;
                decimal? source = RateOn((string)command.Parameters["@sourceCurrency"].Value, date);
                decimal? target = RateOn((string)command.Parameters["@targetCureency"].Value, date);
                if (source == null || target == null)
                {
                    return DBNull.Value;
                }
                return (decimal)command.Parameters["@amount"].Value * source.Value / target.Value;
            }
            if (text.StartsWith("SELECT TOP 1 1 FROM [dbo].[CurrencyRate]", StringComparison.OrdinalIgnoreCase))
            {
                string currency = (string)command.Parameters["@currency"].Value;
                DateTime rateDate = (DateTime)command.Parameters["@rateDate"].Value;
                bool found = _currencyRates.Any(r => r.Item1 == currency && r.Item2 >= rateDate.AddDays(-7) && r.Item2 <= rateDate);
                return found ? (object)1 : null;
            }
            throw new NotSupportedException("The stand-in database does not answer: " + text);
        }

        private decimal? RateOn(string currency, DateTime date)
        {
            if (currency == "PLN")
            {
                return 1m;
            }
            return _currencyRates.Where(r => r.Item1 == currency && r.Item2 <= date)
                .OrderByDescending(r => r.Item2)
                .Select(r => (decimal?)r.Item3)
                .FirstOrDefault();
        }
    }

    public static class DatabaseFactory
    {
        public static Database CreateDatabase()
        {
            return CreateDatabase("Default");
        }

        public static Database CreateDatabase(string name)
        {
            return new Database(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CurrencyRates", name + ".csv"));
        }
    }
}
