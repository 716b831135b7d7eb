/*
 * Converts between Dormelia amount strings and Solnonix Money objects, mapping null to null in
 * both directions. Parsing is left to the ToMoneyAmount helper, and Currency is not touched here.
 */
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class MoneyConverter : IConverter<Money, string>
    {
        public Money ToSolnonix(string dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                return null;
            }

            return new Money
            {
                Amount = dormeliaObject.ToMoneyAmount()
            };
        }

        public string ToDormelia(Money solnonixObject)
        {
            if (solnonixObject == null)
            {
                return null;
            }

            // Produces two decimals with a comma separator: under a culture whose decimal point is
            // a dot, 1234.5 becomes "1234.50" and then "1234,50".
            return solnonixObject.Amount
                .ToString("0.00")
                .Replace(".", ",");
        }
    }
}
