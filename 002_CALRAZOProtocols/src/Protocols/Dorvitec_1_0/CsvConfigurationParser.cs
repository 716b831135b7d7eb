using CsvHelper.Configuration;
using System.Collections.Generic;

namespace CALRAZO.Protocols.Protocols.Dorvitec_1_0
{
    public class CsvConfigurationParser
    {
        /// <summary>
        /// Uses the "CsvSeparator" parameter when the key exists, even if its value is empty;
        /// otherwise falls back to ";". Stray quotes are read as text, not thrown as bad data.
        /// </summary>
        public CsvConfiguration Parse(IDictionary<string, string> parameters)
        {
            var delimiter = parameters.ContainsKey("CsvSeparator")
                ? parameters["CsvSeparator"] : ';'.ToString();
            return new CsvConfiguration(System.Globalization.CultureInfo.CurrentCulture) { Delimiter = delimiter, BadDataFound = null };
        }
    }
}
