/*
 * Maps a Dormelia removal order (code "RMC") to a Solnonix RemoveInformation request and back,
 * always as a user-id case removed for the Paid reason. The verification marker "V" in the order's
 * Extensions becomes the VerifyResult flag and is restored from it.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;
using Order = CALRAZO.Protocols.Dormelia_3_0.Entity.Order;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class RemoveCaseConverter : IConverter<InformationManagementOrder, Order>
    {
        public InformationManagementOrder ToSolnonix(Order dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                throw new ArgumentNullException(nameof(dormeliaObject));
            }

            // InputConverter already routes only "RMC" orders here, so this guard matters for
            // direct callers; its exception message is just the parameter name.
            if (dormeliaObject.Code != "RMC")
            {
                throw new ArgumentException(nameof(dormeliaObject));
            }

            // The request Id carries the order's line number as text, while the case itself is
            // identified by the order's Id on the inner item.
            var result = new InformationManagementOrder
            {
                InformationManagementOrderType = InformationManagementOrderType.RemoveInformation,
                Id = dormeliaObject.LineNumber.ToString()
            };

            var removeInformation = new RemoveInformation();
            result.Item = removeInformation;

            removeInformation.Id = dormeliaObject.Id;
            removeInformation.IdType = IdTypeEnum.UserId;
            removeInformation.InformationType = InformationTypeEnum.Case;
            removeInformation.RemoveReason = RemoveReasonEnum.Paid;
            // This is a substring test: any Extensions containing "V", for example "AV", sets the
            // flag, and a null Extensions leaves it false.
            removeInformation.VerifyResult = dormeliaObject.Extensions != null && dormeliaObject.Extensions.Contains("V");

            return result;
        }

        public Order ToDormelia(InformationManagementOrder solnonixObject)
        {
            if (solnonixObject == null)
            {
                throw new ArgumentNullException(nameof(solnonixObject));
            }

            if (solnonixObject.InformationManagementOrderType != InformationManagementOrderType.RemoveInformation)
            {
                throw new NotSupportedException(
                    $"Only InformationManagementOrderType.RemoveInformation is allowed. Passed = {solnonixObject.InformationManagementOrderType}");
            }

            var removeInformation = solnonixObject.Item as RemoveInformation;
            if (removeInformation == null)
            {
                // A missing item, or an item of another type, is reported as
                // ArgumentNullException.
                throw new ArgumentNullException(nameof(removeInformation));
            }

            // These checks mirror the fixed values written by ToSolnonix, so anything else cannot
            // round-trip.
            if (removeInformation.IdType != IdTypeEnum.UserId)
            {
                throw new NotSupportedException($"Only IdTypeEnum.UserId is allowed. Passed = {removeInformation.IdType}");
            }

            if (removeInformation.InformationType != InformationTypeEnum.Case)
            {
                throw new NotSupportedException($"Only InformationTypeEnum.Case is allowed. Passed = {removeInformation.InformationType}");
            }

            if (removeInformation.RemoveReason != RemoveReasonEnum.Paid)
            {
                throw new NotSupportedException($"Only RemoveReasonEnum.Paid is allowed. Passed = {removeInformation.RemoveReason}");
            }

            // The line number is not restored, and Extensions is only set to "V" when VerifyResult
            // is true, so other Extensions text from the original order is lost on a round trip.
            var result = new Order
            {
                Code = "RMC",
                Id = removeInformation.Id
            };

            if (removeInformation.VerifyResult)
            {
                result.Extensions = "V";
            }

            return result;
        }
    }
}
