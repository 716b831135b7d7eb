/*
 * Turns a Solnonix information-management response into a Dormelia order; the reverse direction is
 * not supported. The abstract base first validates the response. When the response embeds a case,
 * the injected case converter builds the order from it. The base then stamps the order id, the
 * verify marker and a status code onto the order, and subclasses such as
 * RemoveCaseResponseConverter call it and then set the order code.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Protocols.Dormelia_3_0.Entity;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public abstract class InformationResponseConverter : IConverter<InformationManagementOrderResponse, Entity.Order>
    {
        private readonly IConverter<InformationResponseCase, Entity.Order> _informationResponseCaseConverter;

        /// <summary>
        /// The case converter is stored without a null check; it is only dereferenced when the
        /// response carries an InformationResponseCase.
        /// </summary>
        protected InformationResponseConverter(IConverter<InformationResponseCase, Entity.Order> informationResponseCaseConverter)
        {
            this._informationResponseCaseConverter = informationResponseCaseConverter;
        }

        public InformationManagementOrderResponse ToSolnonix(Entity.Order dormeliaObject)
        {
            throw new NotSupportedException();
        }

        public virtual Entity.Order ToDormelia(InformationManagementOrderResponse solnonixObject)
        {
            if (solnonixObject == null)
            {
                throw new ArgumentNullException(nameof(solnonixObject));
            }

            // Only the add, update and remove responses that its subclasses answer are accepted
            // here; any other response type throws.
            if (solnonixObject.InformationManagementOrderResponseType != InformationManagementOrderType.AddInformation
                && solnonixObject.InformationManagementOrderResponseType != InformationManagementOrderType.UpdateInformation
                && solnonixObject.InformationManagementOrderResponseType != InformationManagementOrderType.RemoveInformation)
            {
                throw new NotSupportedException();
            }

            var info = solnonixObject.Item as InformationResponse;
            if (info == null)
            {
                // A response whose Item is not an InformationResponse has no handled shape and
                // throws.
                throw new NotImplementedException();
            }

            if (info.IdType == IdTypeEnum.SystemId)
            {
                throw new NotSupportedException("Only UserId is supported");
            }

            // When Item holds no InformationResponseCase, an empty order is used so the id, marker
            // and status below are still set.
            var result = new Entity.Order();
            var responseCase = info.Item as InformationResponseCase;
            if (responseCase != null)
            {
                result = this._informationResponseCaseConverter.ToDormelia(responseCase);
            }

            result.Id = solnonixObject.Id;

            // "V" is the same marker RemoveCaseConverter reads from Extensions to set
            // VerifyResult, so a verified response maps back to it.
            result.Extensions = info.VerifyResult ? "V" : string.Empty;

            // Status defaults to "S". On an error it becomes "E" and carries the error message,
            // plus the error code when that is flagged as specified.
            result.Status = "S";

            // ERROR
            if (info.Error != null)
            {
                result.Status = "E";

                // opis bledu
                result.ResponseErrorDescription = info.Error.Message;
                if (info.Error.CodeSpecified)
                {
                    result.ResponseErrorCode = info.Error.Code.ToString();
                }
            }

            return result;
        }
    }
}
