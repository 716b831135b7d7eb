/*
 * Turns one split line into an Order and takes it through parsing, validation and output. Parse
 * maps columns 1 to 9 onto properties, looks up the code rules and runs base validation. ParseData
 * then builds a typed data object when the rules list the code, Validate gathers all errors into
 * Errors, and CreateLine rebuilds the column array. ParseData, Validate and CreateLine each
 * recurse into SubOrders. ParseData needs CodeRules, which only Parse sets, and that happens only
 * for lines with at least four columns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using CALRAZO.Protocols.Dormelia_3_0.Resources;
using CALRAZO.Protocols.Dormelia_3_0.Validation;

namespace CALRAZO.Protocols.Dormelia_3_0.Entity
{
    public class Order
    {
        static Order()
        {
            // Column 0 is not mapped, so Code is read from index 1.
            Dictionary<Expression<Func<Order, object>>, int> dict = new Dictionary<Expression<Func<Order, object>>, int>();
            dict.Add(p => p.Code, 1);
            dict.Add(p => p.DataType, 2);
            dict.Add(p => p.Extensions, 3);
            dict.Add(p => p.Id, 4);
            dict.Add(p => p.Status, 5);
            dict.Add(p => p.ResponseErrorDescription, 6);
            dict.Add(p => p.ResponseErrorCode, 7);
            dict.Add(p => p.SuspendedFrom, 8);
            dict.Add(p => p.SuspendedTo, 9);
            ColumnToPropertyMap = dict;
        }

        /// <summary>
        /// Starts Errors and SubOrders as empty lists, so IsValid and the recursive calls never
        /// meet null.
        /// </summary>
        public Order ()
        {
            Errors = new List<ValidationDetail>();
            SubOrders = new List<Order>();
        }

        public static Dictionary<Expression<Func<Order, object>>, int> ColumnToPropertyMap { get; private set; }

        public string Code { get; set; }

        public string DataType { get; set; }

        public IBaseDataType DataTypeObject { get; set; }

        public string ResponseErrorDescription { get; set; }

        public string Extensions { get; set; }

        public string Id { get; set; }

        public int LineNumber { get; set; }

        public string[] Line { get; set; }

        public string Status { get; set; }

        public List<Order> SubOrders { get; set; }

        public string SuspendedFrom { get; set; }

        public string SuspendedTo { get; set; }

        public List<ValidationDetail> Errors { get; private set; }

        public ICodeRules CodeRules { get; set; }

        public bool IsValid
        {
            // Recursive: an order with no errors of its own is still invalid if any sub-order at
            // any depth has errors.
            get { return Errors.Count == 0 && SubOrders.All(s => s.IsValid); }
        }

        public string ResponseErrorCode { get; set; }

        public bool Equals(Order other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Identity is the code plus the line number only, so two orders from different lines
            // with the same code are unequal.
            return Equals(other.Code, Code) && other.LineNumber == LineNumber;
        }
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Exact type match, so an instance of a derived type never equals an Order.
            if (obj.GetType() != typeof(Order)) return false;
            return Equals((Order)obj);
        }

        public override int GetHashCode()
        {
            return ((Code != null ? Code.GetHashCode() : 0) * 397) ^ LineNumber;
        }

        public void ParseData()
        {
            // The check uses Code, but the object is chosen by the DataType column, so an
            // unsupported DataType throws here.
            if (CodeRules.DataTypes.ContainsKey(Code))
            {
                DataTypeObject = CreateDataTypeObject(DataType);
                DataTypeObject.ParseLines(Line);
            }
            foreach (var subOrder in SubOrders)
            {
                subOrder.ParseData();
            }
        }

        public void Validate()
        {
            // Errors is never cleared, so each call appends all failures again.
            new OrderValidator().Validate(this).Errors.ToList().ForEach(v => Errors.Add(GetValidationError(v, LineNumber)));
            if (DataTypeObject != null)
            {
                // Field failures are reported through the data type's own map, so they point at
                // its columns on this order's line.
                DataTypeObject.Validate().Errors.ToList().ForEach(v => Errors.Add(DataTypeObject.GetValidationError(v, LineNumber)));
            }
            new SubOrdersValidator().Validate(this).Errors.ToList().ForEach(v => Errors.Add(GetValidationError(v, LineNumber)));
            // Sub-orders collect into their own Errors lists, and IsValid combines them.
            SubOrders.ForEach(s => s.Validate());
        }

        public static Order Parse(string[] line, int lineNumber)
        {
            // Keeps the raw columns in Line so that ParseData can later pass them on to the data
            // type object.
            var order = new Order { LineNumber = lineNumber, SubOrders = new List<Order>(), Line = line };
            if (line.Length < 4)
            {
                // On a short line no property is mapped and CodeRules stays null.
                order.Errors.Add(new ValidationDetail(ValidationErrors.InssuficientData, CALRAZO.Protocols.Validation.SeverityType.Fatal, lineNumber, 0));
            }
            else
            {
                EntityHelpers.SetProperties(order, ColumnToPropertyMap, line);
                order.CodeRules = OrderCodeRules.GetRulesForCode(order.Code);
                new OrderBaseValidator().Validate(order).Errors.ToList().ForEach(v => order.Errors.Add(GetValidationError(v, lineNumber)));
            }
            return order;
        }

        /// <summary>
        /// An order without typed data, such as the answer to a removal or a failed order, gives
        /// only the order's own columns.
        /// </summary>
        public void CreateLine()
        {
            var result = new List<string>(EntityHelpers.EntityToStringCollection(ColumnToPropertyMap, this));
            if (DataTypeObject != null)
                result.AddRange(DataTypeObject.ToStringCollection());
            Line = result.ToArray();
            foreach (var order in SubOrders)
            {
                order.CreateLine();
            }
        }

        private static ValidationDetail GetValidationError(FluentValidation.Results.ValidationFailure validationFailure, int lineNumber)
        {
            return ValidationDetail.GetValidationError(ColumnToPropertyMap, ValidationErrors.ResourceManager, Fields.ResourceManager, validationFailure, lineNumber);
        }

        private static IBaseDataType CreateDataTypeObject(string dataType)
        {
            if (dataType == null) throw new ArgumentNullException("dataType");
            // Makes the match case-insensitive, so "al" becomes "AL" and gives an
            // AlimonyObligationDataType.
            dataType = dataType.ToUpperInvariant();
            switch (dataType)
            {
                case "CM":
                    return new ConsumerDataType();
                case "ST":
                    return new ObligationDataType();
                case "AL":
                    return new AlimonyObligationDataType();
                case "EX":
                    return new ExecutiveObligationDataType();
                case "NR":
                // Both NR and RG give the same notification data type.
                case "RG":
                    return new NotificationDataType();
                default:
                    throw new NotSupportedException(string.Format("Data type <{0}> is not supported by DataType's.", dataType));
            }
        }
    }
}
