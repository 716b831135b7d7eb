/*
 * Converts a Solnonix output document back into KIP output orders, one per information management
 * response and in the same order. Documents with monitor condition entries or any search
 * management section are rejected, and each response must be case information identified by user
 * id. A response without an error gets status "01". One with an error gets "02", its message and,
 * when a code is present, a KIP error code from the Errors resources.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALRAZO.Protocols.Kip_1_0.Entity;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using Errors = CALRAZO.Protocols.Resources.Errors;

namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    public class OutputConverter : IConverter<SolnonixOutput, List<OutputOrder>>
    {
        public SolnonixOutput ToEntity(List<OutputOrder> outputOrders)
        {
            throw new NotImplementedException();
        }

        public List<OutputOrder> FromEntity(SolnonixOutput entityObject)
        {
            if (entityObject == null)
            {
                throw new ArgumentNullException("entityObject");
            }

            // A present but empty monitor condition collection is let through.
            if ((entityObject.MonitorConditionManagement != null)
                && (entityObject.MonitorConditionManagement.Count() > 0))
            {
                throw new NotSupportedException();
            }

            if (entityObject.SearchManagement != null)
            {
                throw new NotSupportedException();
            }

            var outputOrders = new List<OutputOrder>();
            // Without an information management section the result is an empty list, not null.
            if (entityObject.InformationManagement != null)
            {
                foreach (InformationManagementOrderResponse informationManagementOrderResponse in entityObject.InformationManagement)
                {
                    OutputOrder kip = this.ToKip(informationManagementOrderResponse);
                    outputOrders.Add(kip);
                }
            }

            return outputOrders;
        }

        private OutputOrder ToKip(InformationManagementOrderResponse solnonixObject)
        {
            var informationResponse = solnonixObject.Item as InformationResponse;
            if (informationResponse == null)
            {
                throw new NotSupportedException();
            }

            if (informationResponse.InformationType != InformationTypeEnum.Case)
            {
                throw new NotSupportedException("Only case information is supported");
            }

            // Every id type other than SystemId is accepted.
            if (informationResponse.IdType == IdTypeEnum.SystemId)
            {
                throw new NotSupportedException("Only UserId is supported");
            }

            var kipObject = new OutputOrder
            {
                Id = informationResponse.Id,
                StatusCode = "01" // Status
            };

            if (informationResponse.Error != null)
            {
                kipObject.StatusCode = "02"; // Status
                kipObject.ErrorMessage = informationResponse.Error.Message;

                if (informationResponse.Error.CodeSpecified)
                {
                    // The ErrorEnum member name is the resource key; a name without an entry
                    // leaves ErrorCode null, and a number with no member becomes its digits as the
                    // key.
                    var c = (ErrorEnum)informationResponse.Error.Code;

                    kipObject.ErrorCode = Errors.ResourceManager.GetString(c.ToString());
                }
            }

            return kipObject;
        }
    }
}
