/*
 * Turns a Solnonix information management response to a get-cases request into an array of
 * Dormelia orders, converting each returned case with an injected ResponseCaseConverter. Only the
 * inbound direction works; the outbound one throws NotSupportedException.
 */
using System;
using System.Collections.Generic;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using SolnonixCommon = CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using SolnonixOutput = CALRAZO.Protocols.Solnonix_3_1.Schema.Output;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class GetCasesManagementOrderResponseConverter : IConverter<SolnonixOutput.InformationManagementOrderResponse, Order[]>
    {
        private readonly IConverter<SolnonixOutput.ResponseCase, Order> _responseCaseConverter;

        public GetCasesManagementOrderResponseConverter(IConverter<SolnonixOutput.ResponseCase, Order> responseCaseConverter)
        {
            _responseCaseConverter = responseCaseConverter ?? throw new ArgumentNullException(nameof(responseCaseConverter));
        }

        public GetCasesManagementOrderResponseConverter() : this(new ResponseCaseConverter()) { }

        /// <summary>
        /// This is implemented explicitly, so it is reachable only through the IConverter
        /// interface, and there it always throws.
        /// </summary>
        SolnonixOutput.InformationManagementOrderResponse IConverter<SolnonixOutput.InformationManagementOrderResponse, Order[]>.ToSolnonix(Order[] dormeliaObject)
        {
            throw new NotSupportedException();
        }

        public Order[] ToDormelia(SolnonixOutput.InformationManagementOrderResponse solnonixObject)
        {
            if (solnonixObject == null) { throw new ArgumentNullException(nameof(solnonixObject)); }
            // Any response type other than GetInformations is rejected with ArgumentException.
            if (solnonixObject.InformationManagementOrderResponseType != SolnonixCommon.InformationManagementOrderType.GetInformations) { throw new ArgumentException(); }
            // Item must be a GetInformationsResponse because response is dereferenced without a
            // check. Its own Item must be a GetCasesResponse, or ArgumentException is thrown.
            var response = solnonixObject.Item as SolnonixOutput.GetInformationsResponse;
            var itemOfResponse = response.Item as SolnonixOutput.GetCasesResponse;
            if (itemOfResponse == null) { throw new ArgumentException(); }

            var result = new List<Order>();
            // Cases are converted in the order Result lists them, giving one order per case.
            foreach (var solnonixOrder in itemOfResponse.Result)
            {
                result.Add(_responseCaseConverter.ToDormelia(solnonixOrder));
            }
            return result.ToArray();
        }
    }
}
