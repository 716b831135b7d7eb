using System;
using CALRAZO.Protocols.Kip_1_0.Entity;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;

namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    public class RemoveCaseConverter : IConverter<InformationManagementOrder, InputOrder>
    {
        public InformationManagementOrder ToEntity(InputOrder kipObject)
        {
            if (kipObject == null)
            {
                throw new ArgumentNullException("kipObject");
            }

            // A wrong code throws NotSupportedException here, whereas AddCaseConverter throws
            // ArgumentException for the same check.
            if (kipObject.Code != "05")
            {
                throw new NotSupportedException("Operation code <" + kipObject.Code + "> is other than RemoveCase.");
            }

            var informationManagementOrder = new InformationManagementOrder
            {
                InformationManagementOrderType = InformationManagementOrderType.RemoveInformation,
                Id = kipObject.LineNumber.ToString()
            };
            var removeInformation = new RemoveInformation();
            informationManagementOrder.Item = removeInformation;

            removeInformation.Id = kipObject.Id;

            removeInformation.IdType = IdTypeEnum.UserId;
            removeInformation.InformationType = InformationTypeEnum.Case;
            // The reason is Paid whatever the KIP order contains.
            removeInformation.RemoveReason = RemoveReasonEnum.Paid;

            return informationManagementOrder;
        }

        public InputOrder FromEntity(InformationManagementOrder entityObject)
        {
            if (entityObject == null)
            {
                throw new ArgumentNullException("entityObject");
            }

            if (entityObject.InformationManagementOrderType != InformationManagementOrderType.RemoveInformation)
            {
                throw new NotSupportedException(
                    string.Format("Only InformationManagementOrderType.RemoveInformation is allowed. Passed = {0}", entityObject.InformationManagementOrderType));
            }

            // A missing item, or one of another type, throws ArgumentNullException named after
            // removeInformation.
            var removeInformation = entityObject.Item as RemoveInformation;
            if (removeInformation == null)
            {
                throw new ArgumentNullException("removeInformation");
            }

            if (removeInformation.IdType != IdTypeEnum.UserId)
            {
                throw new NotSupportedException(
                    string.Format("Only IdTypeEnum.UserId is allowed. Passed = {0}", removeInformation.IdType));
            }

            if (removeInformation.InformationType != InformationTypeEnum.Case)
            {
                throw new NotSupportedException(
                    string.Format("Only InformationTypeEnum.Case is allowed. Passed = {0}", removeInformation.InformationType));
            }

            if (removeInformation.RemoveReason != RemoveReasonEnum.Paid)
            {
                throw new NotSupportedException(
                    string.Format("Only RemoveReasonEnum.Paid is allowed. Passed = {0}", removeInformation.RemoveReason));
            }

            // DataType "02" is set on every result, although ToEntity never reads DataType.
            var inputOrder = new InputOrder
            {
                Code = "05",
                Id = removeInformation.Id,
                DataType = "02"
            };

            int lineNumber;
            // A non-numeric Id throws, so the line number is never left at its default.
            if (!int.TryParse(entityObject.Id, out lineNumber))
            {
                throw new NotSupportedException("Can not parse InformationManagementOrder.Id = <" + entityObject.Id + ">.");
            }

            inputOrder.LineNumber = lineNumber;

            return inputOrder;
        }
    }
}
