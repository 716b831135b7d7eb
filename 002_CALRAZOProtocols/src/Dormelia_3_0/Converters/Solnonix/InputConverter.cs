/*
 * Builds a Solnonix input document from an array of Dormelia orders, choosing the converter for
 * each order by its Code: "ADC", "UPC", "RMC" or "NTF". Orders are converted in array order, and
 * the converted requests are gathered into a single InformationManagementOrders item. Only this
 * direction is implemented; reading input back throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;
using CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix;
using Order = CALRAZO.Protocols.Dormelia_3_0.Entity.Order;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class InputConverter : IConverter<SolnonixInput, Order[]>
    {
        /// <summary>
        /// Keyed by Dormelia order code; filled once in the constructor and only read afterwards.
        /// </summary>
        private Dictionary<string, IConverter<InformationManagementOrder, Order>> _converters;

        public InputConverter(IConverter<InformationManagementOrder, Order> addCaseConverter,
            IConverter<InformationManagementOrder, Order> updateCaseConverter,
            IConverter<InformationManagementOrder, Order> removeCaseConverter,
            IConverter<InformationManagementOrder, Order> notificationConverter)
        {
            _converters = new Dictionary<string, IConverter<InformationManagementOrder, Order>>();
            _converters.Add("ADC", addCaseConverter);
            _converters.Add("UPC", updateCaseConverter);
            _converters.Add("RMC", removeCaseConverter);
            _converters.Add("NTF", notificationConverter);
        }

        public InputConverter() : this(
            new AddCaseConverter(), 
            new UpdateCaseConverter(),
            new RemoveCaseConverter(),
            new NotificationConverter())
        {
        }

        public SolnonixInput ToSolnonix(Order[] dormeliaObject)
        {
            var solnonixInput = new SolnonixInput
            {
                Generator = Assembly.GetAssembly(typeof(Protocol)).FullName,
                Version = "3.1"
            };

            var informations = new List<InformationManagementOrder>();
            foreach (var order in dormeliaObject)
            {
                // An order whose Code is not one of the four keys throws KeyNotFoundException from
                // the dictionary indexer, so one bad order fails the whole batch.
                informations.Add(_converters[order.Code].ToSolnonix(order));
            }

            // For an empty array, Item is left unset rather than given an empty list.
            if (informations.Count > 0)
            {
                solnonixInput.Item = new InformationManagementOrders {Order = informations.ToArray()};
            }

            return solnonixInput;
        }

        public Order[] ToDormelia(SolnonixInput solnonixObject)
        {
            throw new NotImplementedException();
        }
    }
}
