/*
 * Wraps the Order elements of one XML input and answers questions about the whole batch: whether
 * any order asks for verification, which operation the batch performs, and what validation errors
 * it has. The operation kind, the operation id and the line number of every error all come from
 * the first order only.
 */
using FluentValidation;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;
using CALRAZO.Protocols.Validation;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    public class InputOrder
    {
        [XmlElement("Order")]
        public Order[] Orders { get; set; }
        /// <summary>
        /// True when at least one order has the verify bit set in Extensions; an empty array gives
        /// false.
        /// </summary>
        public bool VerifyResult => Orders.Any(OrderVerifyResult);

        /// <summary>
        /// Only Orders[0] decides the result, so an empty array throws. A code outside the six
        /// listed, such as "7" (UpdateDebtor), leaves OperationType unassigned. Id is that order's
        /// LineNumber in invariant culture, so 12 becomes "12".
        /// </summary>
        public OperationInfo GetOperationInfo()
        {
            var operationInfo = new OperationInfo();
            switch (Orders[0].Code)
            {
                case OrderCode.AddCase:
                    operationInfo.OperationType = OperationTypeEnum.AddCase;
                    break;
                case OrderCode.UpdateCase:
                    operationInfo.OperationType = OperationTypeEnum.UpdateCase;
                    break;
                case OrderCode.RemoveCase:
                    operationInfo.OperationType = OperationTypeEnum.RemoveCase;
                    break;
                case OrderCode.AddPositiveObligation:
                    operationInfo.OperationType = OperationTypeEnum.AddPositiveObligation;
                    break;
                case OrderCode.UpdatePositiveObligation:
                    operationInfo.OperationType = OperationTypeEnum.UpdatePositiveObligation;
                    break;
                case OrderCode.RemovePositiveObligation:
                    operationInfo.OperationType = OperationTypeEnum.RemovePositiveObligation;
                    break;
            }
            operationInfo.Id = Orders[0].LineNumber.ToString(CultureInfo.InvariantCulture);

            return operationInfo;
        }
        /// <summary>
        /// Every failure is reported against Orders[0].LineNumber, whichever order it concerns.
        /// </summary>
        public IEnumerable<ValidationDetail> Validate(IDictionary<string, int> columnToPropertyMap, IValidator<InputOrder> validator, IValidator<Order> orderValidator)
        {
            var result = new List<ValidationDetail>();
            var validationResult = validator.Validate(this);
            foreach (var validationFailure in validationResult.Errors)
            {
                var error = ValidationHelpers.GetValidationError(columnToPropertyMap, Resources.ValidationErrors.ResourceManager, Resources.Fields.ResourceManager, validationFailure, Orders[0].LineNumber);
                result.Add(error);
            }
            return result;
        }

        /// <summary>
        /// Extensions is read as an integer bit field: "3" gives 3 &amp; 1 = 1, so true; "2" gives
        /// 0, so false. Null or empty means false, and a non-numeric value makes int.Parse throw.
        /// </summary>
        private bool OrderVerifyResult(Order order)
        {
            if (string.IsNullOrEmpty(order.Extensions))
                return false;
            return (int.Parse(order.Extensions) & Extensions.VerifyResult) == Extensions.VerifyResult;
        }

    }
}
