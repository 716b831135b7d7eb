using System;
using System.Collections.Generic;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using Order = CALRAZO.Protocols.Dormelia_3_0.Entity.Order;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class OutputConverter: IConverter<SolnonixOutput, Order[]>
    {
        /// <summary>
        /// Only these four response types are handled; the converters are captured by the lambdas
        /// and are not null-checked.
        /// </summary>
        private readonly Dictionary<InformationManagementOrderType, Func<InformationManagementOrderResponse, Order[]>> _toDormelia;

        public OutputConverter(IConverter<InformationManagementOrderResponse, Order> addCaseResponseConverter,
            IConverter<InformationManagementOrderResponse, Order> updateCaseResponseConverter,
            IConverter<InformationManagementOrderResponse, Order> removeCaseResponseConverter,
            IConverter<InformationManagementOrderResponse, Order[]> getCasesResponseConverter)
        {
            _toDormelia = new Dictionary<InformationManagementOrderType, Func<InformationManagementOrderResponse, Order[]>>
            {
                {InformationManagementOrderType.AddInformation, i => new[] { addCaseResponseConverter.ToDormelia(i) }},
                {InformationManagementOrderType.UpdateInformation, i => new[] { updateCaseResponseConverter.ToDormelia(i) }},
                {InformationManagementOrderType.RemoveInformation, i => new[] { removeCaseResponseConverter.ToDormelia(i) }},
                {InformationManagementOrderType.GetInformations, i => getCasesResponseConverter.ToDormelia(i) }
            };
        }

        public OutputConverter() : this (
            new AddCaseResponseConverter(),
            new UpdateCaseResponseConverter(),
            new RemoveCaseResponseConverter(),
            new GetCasesManagementOrderResponseConverter())
        {
        }

        public SolnonixOutput ToSolnonix(Order[] dormeliaObject)
        {
            throw new NotSupportedException();
        }
        
        public Order[] ToDormelia(SolnonixOutput solnonixObject)
        {
            if (solnonixObject == null)
            {
                throw new ArgumentNullException(nameof(solnonixObject));
            }

            var orders = new List<Order>();
            // InformationManagement must be non-null, and a response type missing from the table
            // throws KeyNotFoundException.
            for (var i = 0; i < solnonixObject.InformationManagement.Length; i++)
            {
                var response = solnonixObject.InformationManagement[i];
                orders.AddRange(this._toDormelia[response.InformationManagementOrderResponseType](response));
            }

            // These checks run after all information responses have been converted, so a document
            // with monitor-condition or search content still fails as a whole and returns no
            // orders. An empty MonitorConditionManagement array is tolerated, but any
            // SearchManagement object is rejected.
            if (solnonixObject.MonitorConditionManagement != null && solnonixObject.MonitorConditionManagement.Length > 0)
            {
                throw new NotSupportedException("MonitorConditionManagement orders are not supported.");
            }

            if (solnonixObject.SearchManagement != null)
            {
                throw new NotSupportedException("SearchManagement order is not supported.");
            }
            
            return orders.ToArray();
        }
    }
}
