/*
 * Holds the amount and date fields shared by standard and executive obligations, all as strings
 * with CsvHelper header names. It has no column map, so each derived type fixes these fields'
 * positions in its own map.
 */
using CsvHelper.Configuration.Attributes;

namespace CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes
{
    public class ObligationBaseDataType
    {
        [Name("ARREARS")]
        public string Arrears { get; set; }

        [Name("CURRENCY")]
        public string Currency { get; set; }

        [Name("DATECALL")]
        public string CallSent { get; set; }

        [Name("DEBT")]
        public string Debt { get; set; }

        [Name("DATECONFLICT")]
        public string Objections { get; set; }

        [Name("DATEPAY")]
        public string PaymentDate { get; set; }

        [Name("DATEPRE")]
        public string Proceedings { get; set; }
    }
}
