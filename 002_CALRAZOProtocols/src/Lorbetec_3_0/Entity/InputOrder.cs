/*
 * Wraps one input row as an Order together with its source line number. It derives the operation
 * to perform from the order code and can rebuild the Order columns of a row.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public class InputOrder : IOrderEntity<Order>
    {
        public Order Order { get; set; }
        public int LineNumber { get; set; }
        public string[] Line { get; set; }

        /// <summary>
        /// Only the Order columns are parsed. The raw row is kept in Line, and actualLineNumber is
        /// stored so that results can be traced back to this row.
        /// </summary>
        public static InputOrder Parse(string[] line, int actualLineNumber)
        {
            var order = new Order();
            EntityHelpers.SetProperties(order, Order.ColumnToPropertyMap, line);
            return new InputOrder { LineNumber = actualLineNumber, Order = order, Line = line };
        }

        public OperationInfo GetOperationInfo()
        {
            var result = new OperationInfo();
            switch (Order.Code)
            {
                case "1":
                    result.OperationType = OperationTypeEnum.SearchConsumer;
                    break;
                case "2":
                    result.OperationType = OperationTypeEnum.SearchForeignConsumer;
                    break;
                case "3":
                    result.OperationType = OperationTypeEnum.SearchNonConsumer;
                    break;
                case "4":
                    result.OperationType = OperationTypeEnum.SearchNonConsumerOutsideEu;
                    break;
                case "5":
                    result.OperationType = OperationTypeEnum.SearchMe;
                    break;
                case "6":
                    result.OperationType = OperationTypeEnum.SearchDocument;
                    break;
                case "9":
                    result.OperationType = OperationTypeEnum.IncognitoRegistrySearchConsumer;
                    break;
                case "10":
                    result.OperationType = OperationTypeEnum.IncognitoRegistrySearchNonConsumer;
                    break;
                case "7":
                    result.OperationType = OperationTypeEnum.IncognitoSearchConsumer;
                    break;
                case "8":
                    result.OperationType = OperationTypeEnum.IncognitoSearchNonConsumer;
                    break;
            }
            result.Id = LineNumber.ToString(CultureInfo.InvariantCulture);
            return result;
        }

        /// <summary>
        /// Emits only the Order columns, sorted by column number: for example, keys 1 to 7 become
        /// array positions 0 to 6. A null Order gives an empty Order's values.
        /// </summary>
        public string[] CreateLine()
        {
            return (Order ?? new Order()).ToStringCollection()
                .OrderBy(o => o.Key)
                .Select(o => o.Value).ToArray();
        }

        public Order GetOrderEntity()
        {
            return Order;
        }

        public int GetNumberLine()
        {
            return LineNumber;
        }

        public Dictionary<Expression<Func<Order, object>>, int> CreateColumnToPropertyMap()
        {
            return Order.ColumnToPropertyMap;
        }

        /// <summary>
        /// Uses the hash inherited from object, which ignores the Order's field values.
        /// Order.GetHashCodeForUniqueProperties, by contrast, combines Code, Extensions and
        /// SearchCriteria.
        /// </summary>
        public int GetHashCodeForUniqueProperties()
        {
            return GetHashCode();
        }

    }
}
