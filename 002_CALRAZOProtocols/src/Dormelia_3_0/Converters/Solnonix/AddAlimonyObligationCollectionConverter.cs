using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class AddAlimonyObligationCollectionConverter : IConverter<AddAlimonyObligation[], Order[]>
    {
        private readonly IConverter<AddAlimonyObligation, Order> _obligationConverter;

        public AddAlimonyObligationCollectionConverter() : this(new AddAlimonyObligationConverter())
        {
        }

        public AddAlimonyObligationCollectionConverter(IConverter<AddAlimonyObligation, Order> obligationConverter)
        {
            _obligationConverter = obligationConverter ?? throw new ArgumentNullException(nameof(obligationConverter));
        }

        public AddAlimonyObligation[] ToSolnonix(Order[] dormeliaObject)
        {
            // The check runs over the whole input first, so a mixed batch throws before any
            // element is converted. In AddCaseConverter the input is already filtered to "AL", so
            // this throw is not reached from there.
            if(dormeliaObject.Any(y=>y.DataType != "AL"))
            {
                throw new NotSupportedException("Only AlimonyObligationDataType are supported");
            }

            List<AddAlimonyObligation> items = new List<AddAlimonyObligation>();

            foreach (var o in dormeliaObject)
            {
                items.Add(_obligationConverter.ToSolnonix(o));
            }

            // An empty input yields null, not an empty array, so callers must test for null as
            // well as length, as AddCaseConverter does.
            return items.Count == 0 ? null : items.ToArray();
        }

        public Order[] ToDormelia(AddAlimonyObligation[] solnonixObject)
        {
            List<Order> orders = new List<Order>();
            // Unlike ToSolnonix, there is no DataType check and no null result here: an empty
            // input gives an empty array.
            foreach (AddAlimonyObligation o in solnonixObject)
            {
                orders.Add(_obligationConverter.ToDormelia(o));
            }

            return orders.ToArray();
        }
    }
}
