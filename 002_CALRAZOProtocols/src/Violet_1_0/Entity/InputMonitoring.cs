/*
 * Wraps one row of an input CSV: the parsed Monitoring entity, the raw column array and the row
 * number. Parse fills a new Monitoring from the columns through Monitoring.ColumnToPropertyMap and
 * keeps the raw array so the row can later be written back unchanged. GetOperationInfo turns the
 * entity's Code into an operation type and uses the row number as the id. CreateLine rebuilds the
 * column values in column-index order.
 */
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Violet_1_0.Entity
{
    public class InputMonitoring : IOrderEntity<Monitoring>
    {
        public Monitoring Monitoring { get; set; }
        public int LineNumber { get; set; }
        public string[] Line { get; set; }

        public OperationInfo GetOperationInfo()
        {
            var operationInfo = new OperationInfo();

            // Monitoring must be set before this call. A Code other than "1", "2" or "3" leaves
            // OperationType as the new OperationInfo set it.
            switch (Monitoring.Code)
            {
                case MonitoringCode.AddMonitoring:
                    operationInfo.OperationType = OperationTypeEnum.AddMonitorCondition;
                    break;
                case MonitoringCode.UpdateMonitoring:
                    operationInfo.OperationType = OperationTypeEnum.UpdateMonitorCondition;
                    break;
                case MonitoringCode.RemoveMonitoring:
                    operationInfo.OperationType = OperationTypeEnum.RemoveMonitorCondition;
                    break;
                default:
                    break;
            }

            // Invariant culture keeps the id culture-independent, so row 12 always yields "12".
            operationInfo.Id = LineNumber.ToString(CultureInfo.InvariantCulture);
            return operationInfo;
        }

        public static InputMonitoring Parse(string[] line, int actualLineNumber)
        {
            var monitoring = new Monitoring();
            // Each column goes to the property mapped to its position in
            // Monitoring.ColumnToPropertyMap.
            EntityHelpers.SetProperties(monitoring, Monitoring.ColumnToPropertyMap, line);

            return new InputMonitoring
            {
                LineNumber = actualLineNumber,
                Monitoring = monitoring,
                Line = line
            };
        }

        public string[] CreateLine()
        {
            // A null Monitoring is written as an empty entity. Sorting by key puts the values in
            // column order 1 to 10, whatever order the dictionary enumerates in.
            return (Monitoring ?? new Monitoring()).ToStringCollection()
                .OrderBy(o => o.Key)
                .Select(o => o.Value)
                .ToArray();
        }

        public Monitoring GetOrderEntity()
        {
            return Monitoring;
        }

        public int GetNumberLine()
        {
            return LineNumber;
        }

        public Dictionary<Expression<Func<Monitoring, object>>, int> CreateColumnToPropertyMap()
        {
            throw new NotSupportedException();
        }

        public int GetHashCodeForUniqueProperties()
        {
            // This is the object's own hash code, so two rows with equal values do not count as
            // the same.
            return GetHashCode();
        }
    }
}
