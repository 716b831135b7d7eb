/*
 * Holds an amount as element text with a currency attribute. The constructor sets PLN, and
 * DefaultValue stops PLN from being written, so a missing attribute reads back as PLN.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class Money
    {
        public const string PolishCurrencyCode = "PLN";

        public Money()
        {
            Currency = PolishCurrencyCode;
        }

        [System.Xml.Serialization.XmlAttribute(AttributeName = "currency")]
        [System.ComponentModel.DefaultValue(PolishCurrencyCode)]
        public string Currency { get; set; }

        [System.Xml.Serialization.XmlText()]
        public decimal Amount { get; set; }
    }
}
