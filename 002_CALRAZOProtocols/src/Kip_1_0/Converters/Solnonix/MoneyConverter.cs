/*
 * Parses a KIP amount string into a Solnonix Money via ToMoneyAmount, leaving the currency to
 * callers; null or empty text gives null, and the reverse direction is not implemented.
 */
using System;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;

namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    public class MoneyConverter : IConverter<Money, string>
    {
        public Money ToEntity(string kipObject)
        {
            return string.IsNullOrEmpty(kipObject)
                ? null
                : new Money
                {
                    Amount = kipObject.ToMoneyAmount()
                };
        }

        public string FromEntity(Money entityObject)
        {
            throw new NotImplementedException();
        }
    }
}
