/*
 * Represents one order both as an XML element and as a flat row of string columns. Parse reads a
 * row: first the order's own seven fields through ColumnToPropertyMap, then the PObligation and
 * Debtor parts from the same row. CreateLine goes the other way and merges the three column
 * dictionaries back into Line. LineNumber and Line carry the row's origin and content and are left
 * out of XML. Validate turns validator failures into ValidationDetail items tagged with
 * LineNumber.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Xml.Serialization;
using FluentValidation;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    public class Order : IOrderEntity<Order>
    {
        /// <summary>
        /// Nested parts start as new instances rather than null.
        /// </summary>
        public Order()
        {
            Debtor = new Debtor();
            PObligation = new PObligation();
        }

        [XmlElement(ElementName = "Code")]
        public string Code { get; set; }
        [XmlElement(ElementName = "Extensions")]
        public string Extensions { get; set; }
        [XmlElement(ElementName = "Status")]
        public string Status { get; set; }
        [XmlElement(ElementName = "Error")]
        public string Error { get; set; }
        [XmlElement(ElementName = "ErrorCode")]
        public string ErrorCode { get; set; }
        [XmlElement(ElementName = "ShowProvider")]
        public string ShowProvider { get; set; }

        [XmlElement(ElementName = "CaseId")]
        public string CaseId { get; set; }

        /// <summary>
        /// Not written to XML; records the source row number that GetOperationInfo, validation
        /// errors and GetNumberLine report.
        /// </summary>
        [XmlIgnore]
        public int LineNumber { get; set; }
        [XmlIgnore]
        public string[] Line { get; set; }
        /// <summary>
        /// Built once by the static constructor; keys select properties, values are column indexes
        /// from ColumnEnum, and CreateColumnToPropertyMap hands out this same instance.
        /// </summary>
        public static Dictionary<Expression<System.Func<Order, object>>, int> ColumnToPropertyMap { get; private set; }
        static Order()
        {
            ColumnToPropertyMap = new Dictionary<Expression<System.Func<Order, object>>, int>
            {
                {p => p.Code, (int) ColumnEnum.Code},
                {p => p.Extensions, (int) ColumnEnum.Extensions},
                {p => p.Status, (int) ColumnEnum.Status},
                {p => p.Error, (int) ColumnEnum.Error},
                {p => p.ErrorCode, (int) ColumnEnum.ErrorCode},
                {p => p.ShowProvider, (int) ColumnEnum.ShowProvider},
                {p => p.CaseId, (int) ColumnEnum.CaseId}
            };
        }

        [XmlElement(ElementName = "PObligation")] 
        public PObligation PObligation { get; set; }

        [XmlElement(ElementName = "Debtor")] 
        public Debtor Debtor { get; set; }

        /// <summary>
        /// The order's own fields are set first, then the nested parts get fresh instances filled
        /// from the same full row, so one row feeds all three objects.
        /// </summary>
        public static Order Parse(string[] line, int actualLineNumber)
        {
            var order = new Order { LineNumber = actualLineNumber, Line = line };
            EntityHelpers.SetProperties(order, ColumnToPropertyMap, line);

            order.PObligation = new PObligation();
            order.PObligation.ParseLines(line);

            order.Debtor = new Debtor();
            order.Debtor.ParseLines(line);
            return order;
        }

        /// <summary>
        /// Rebuilds PObligation and Debtor from Line and discards their previous values; Line must
        /// already hold the row, as after Parse or CreateLine.
        /// </summary>
        public void ParseData()
        {
            PObligation = new PObligation();
            PObligation.ParseLines(Line);
            Debtor = new Debtor();
            Debtor.ParseLines(Line);
        }

        /// <summary>
        /// Null nested parts are replaced by empty ones so their columns are still emitted.
        /// ToDictionary throws if two maps share a column index. Values are sorted by index and
        /// packed, so gaps close up: indexes 0, 1 and 3 end up at array positions 0, 1 and 2.
        /// </summary>
        public void CreateLine()
        {
            var dict = EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
            var debtorDict = (Debtor ?? new Debtor()).ToStringCollection();
            var pObligationDict = (PObligation ?? new PObligation()).ToStringCollection();

            var concatDictionaries = ((dict.Concat(debtorDict)).Concat(pObligationDict)).ToDictionary(k => k.Key, v => v.Value);

            Line = concatDictionaries.OrderBy(o => o.Key).Select(o => o.Value).ToArray();
        }

        public IEnumerable<ValidationDetail> Validate(IDictionary<string, int> columnToPropertyMap, IValidator<Order> validator)
        {
            var validationResult = validator.Validate(this);
            var result = new List<ValidationDetail>();
            foreach (var validationFailure in validationResult.Errors)
            {
                var error = ValidationHelpers.GetValidationError(columnToPropertyMap, Resources.ValidationErrors.ResourceManager, Resources.Fields.ResourceManager, validationFailure, LineNumber);
                result.Add(error);
            }
            return result;
        }

        public Order GetOrderEntity()
        {
            return this;
        }

        public int GetNumberLine()
        {
            return LineNumber;
        }

        public Dictionary<Expression<System.Func<Order, object>>, int> CreateColumnToPropertyMap()
        {
            return ColumnToPropertyMap;
        }

        /// <summary>
        /// Order does not override GetHashCode, so this is the default object hash: two orders with
        /// equal field values generally give different results.
        /// </summary>
        public int GetHashCodeForUniqueProperties()
        {
            return GetHashCode();
        }
    }
}
