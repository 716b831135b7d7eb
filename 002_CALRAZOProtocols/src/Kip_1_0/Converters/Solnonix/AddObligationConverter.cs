/*
 * Turns a KIP input order into an AddObligation by converting its obligation data with the generic
 * obligation converter and then copying the order's Id into UserId; the reverse direction is not
 * supported.
 */
using System;
using CALRAZO.Protocols.Kip_1_0.Entity;
using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;

namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    public class AddObligationConverter : IConverter<AddObligation, InputOrder>
    {
        private readonly IConverter<AddObligation, ObligationDataType> _obligationConverter;

        public AddObligationConverter(IConverter<AddObligation, ObligationDataType> obligationConverter)
        {
            _obligationConverter = obligationConverter ?? throw new ArgumentNullException("obligationConverter");
        }

        public AddObligationConverter() : this(new ObligationConverter<AddObligation, ObligationDataType>())
        {
        }

        public AddObligation ToEntity(InputOrder kipObject)
        {
            // A DataTypeObject that is not ObligationDataType arrives as null, which the default
            // ObligationConverter rejects with ArgumentNullException.
            var addObligation = _obligationConverter.ToEntity(kipObject.DataTypeObject as ObligationDataType);
            addObligation.UserId = kipObject.Id;

            return addObligation;
        }

        public InputOrder FromEntity(AddObligation entityObject)
        {
            throw new NotSupportedException();
        }
    }
}
