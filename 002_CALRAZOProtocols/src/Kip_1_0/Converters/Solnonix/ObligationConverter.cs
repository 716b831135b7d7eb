/*
 * Fills a new TObl, created through its parameterless constructor, from KIP obligation data.
 * Arrears become money with a default currency, and the call and payment dates and the objection
 * status are copied. The title is translated through the obligation title resources and then split
 * into a node type and a value when ObligationTypeParser recognises it. Only this direction is
 * supported; FromEntity rejects null and otherwise throws NotSupportedException.
 */
using System;
using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;
using CALRAZO.Protocols.Kip_1_0.Helpers;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using StringExtensions = CALRAZO.Protocols.Helpers.StringExtensions;

namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    public class ObligationConverter<TObl, TBase> : IConverter<TObl, TBase>
        where TObl : Obligation, new()
        where TBase : ObligationDataType
    {
        private readonly IConverter<string, string> _obligationTypeConverter;
        private readonly IConverter<Money, string> _moneyConverter;

        public ObligationConverter() : this(new MoneyConverter(), new ObligationTitleConverter(Resources.ObligationLegalType.ResourceManager))
        {
        }

        public ObligationConverter(IConverter<Money, string> moneyConverter, IConverter<string, string> obligationTypeConverter)
        {
            _obligationTypeConverter = obligationTypeConverter ?? throw new ArgumentNullException("obligationTypeConverter");
            _moneyConverter = moneyConverter ?? throw new ArgumentNullException("moneyConverter");
        }

        public TObl ToEntity(TBase kipObject)
        {
            if (kipObject == null)
            {
                throw new ArgumentNullException("kipObject");
            }

            var tObl = new TObl();

            // Non-blank text makes the default MoneyConverter return a non-null Money, which the
            // currency line relies on; an empty currency becomes "PLN".
            if (StringExtensions.TrimmedOrNull(kipObject.Arrears) != null)
            {
                tObl.Arrears = _moneyConverter.ToEntity(kipObject.Arrears);
                tObl.Arrears.Currency = string.IsNullOrEmpty(kipObject.Currency) ? "PLN" : kipObject.Currency;
            }

            tObl.CallSent = StringExtensions.ToDate(kipObject.CallSent);
            // Status "01" means no objections and leaves Objections unset; any other status, null
            // included, stores the stated amount or, if that is blank, the ObjectionsText
            // resource.
            tObl.NoObjections = kipObject.ObjectionsStatus == "01";

            if (kipObject.ObjectionsStatus != "01")
            {
                if (StringExtensions.TrimmedOrNull(kipObject.ObjectionsAmount) != null)
                {
                    tObl.Objections = kipObject.ObjectionsAmount;
                }
                else
                {
                    tObl.Objections = Resources.CodeStrings.ObjectionsText;
                }
            }

            tObl.PaymentDate = StringExtensions.ToDate(kipObject.PaymentDate);
            // An unknown title key maps to null; when the parser accepts the mapped text, Title
            // becomes the parsed value and the node type is kept, otherwise the mapped text stays.
            tObl.Title = _obligationTypeConverter.ToEntity(kipObject.Title);

            string nodeType;
            string nodeValue;

            if (ObligationTypeParser.TryParse(tObl.Title, out nodeType, out nodeValue))
            {
                tObl.Title = nodeValue;
                tObl.ObligationTypeNode = nodeType;
            }

            return tObl;
        }

        public TBase FromEntity(TObl entityObject)
        {
            if (entityObject == null)
            {
                throw new ArgumentNullException("entityObject");
            }

            throw new NotSupportedException();
        }
    }
}
