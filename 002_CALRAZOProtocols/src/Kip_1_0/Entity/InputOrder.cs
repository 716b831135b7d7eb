/*
 * Represents one line of an input order file. Parse fills the common columns 1 to 9 and 17 from
 * the split line and keeps the whole line. ParseData then chooses the data type and subject type
 * objects from the codes in columns 3 and 17, and each object reads its own columns from the same
 * line. CreateLine merges the three column collections back into Line, and GetOperationInfo maps
 * the operation code to an OperationInfo. Parse must run first, and ParseData must run before
 * OrderSubjectEquals, CreateLine or the description, because they use the objects it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CALRAZO.Protocols.Exceptions;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public class InputOrder
    {
        static InputOrder()
        {
            // Columns 10 to 16 are left to ObligationDataType.
            var map = new Dictionary<Expression<Func<InputOrder, object>>, int>();
            map.Add(p => p.Id, 1);
            map.Add(p => p.Code, 2);
            map.Add(p => p.DataType, 3);
            map.Add(p => p.Date, 4);
            map.Add(p => p.Time, 5);
            map.Add(p => p.ShowProvider , 6);
            map.Add(p => p.SuspendedFrom, 7);
            map.Add(p => p.SuspendedTo, 8);
            map.Add(p => p.SuspensionFlag, 9);
            map.Add(p => p.SubjectType, 17);

            ColumnToPropertyMap = map;
        }

        public string Id { get; set; }

        public string Code { get; set; }

        public string DataType { get; set; }

        public string Date { get; set; }

        public string Time { get; set; }

        public string ShowProvider { get; set; }

        public string SuspendedFrom { get; set; }

        public string SuspendedTo { get; set; }

        public string SuspensionFlag { get; set; }

        public string SubjectType { get; set; }

        public DataTypes.IBaseDataType SubjectTypeObject { get; set; }

        public static Dictionary<Expression<Func<InputOrder, object>>, int> ColumnToPropertyMap { get; private set; }

        public DataTypes.IBaseDataType DataTypeObject { get; set; }

        /// <summary>
        /// Used together with Code for equality, and in the validation error that Parse raises.
        /// </summary>
        public int LineNumber { get; set; }

        public string[] Line { get; set; }

        public bool Equals(InputOrder other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Two orders are equal when their operation code and line number match; all other
            // fields are ignored.
            return Equals(other.Code, Code) && other.LineNumber == LineNumber;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // This is an exact type check, so an instance of a derived type never equals an
            // InputOrder.
            if (obj.GetType() != typeof (InputOrder)) return false;
            return Equals((InputOrder) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return (Code != null ? Code.GetHashCode() : 0) * 397 ^ LineNumber;
            }
        }

        public bool OrderSubjectEquals(InputOrder order)
        {
            if (order == null) throw new ArgumentNullException("order");
            // Rejects comparing an order with itself, or with another order that has the same code
            // and line number.
            if (Equals(order)) throw new ArgumentException("Can't check the same order", "order");

            // SubjectTypeObject must already be set by ParseData, or this throws
            // NullReferenceException.
            return Code == order.Code && SubjectTypeObject.Equals(order.SubjectTypeObject);
            
        }

        public void ParseData()
        {
            DataTypeObject = CreateDataTypeObject(DataType);
            DataTypeObject.ParseLines(Line);

            SubjectTypeObject = CreateSubjectTypeObject(SubjectType);
            SubjectTypeObject.ParseLines(Line);
        }

        public static InputOrder Parse(string[] line, int lineNumber)
        {
            var order = new InputOrder
                        {
                            LineNumber = lineNumber,
                            Line = line
                        };
            
            // A line with fewer than two columns is fatal; the detail points at column 0.
            if (line.Length < 2)
            {
                var item = new ValidationResult();
                item.Add(new ValidationDetail(CALRAZO.Protocols.Kip_1_0.Resources.ValidationErrors.InssuficientData, SeverityType.Fatal,
                                                 lineNumber, 0));

                throw new ValidationException(item);
            }

            // Columns the line doesn't reach stay null: a line of five values fills only Id
            // through Time.
            EntityHelpers.SetProperties(order, ColumnToPropertyMap, line);

            return order;
        }

        public void CreateLine()
        {
            IDictionary<int, string> first = EntityHelpers.EntityToStringCollection(ColumnToPropertyMap, this);

            IDictionary<int, string> second = DataTypeObject.ToStringCollection();
            IDictionary<int, string> third = SubjectTypeObject.ToStringCollection();

            // ToDictionary throws ArgumentException if two of the collections report the same
            // column number.
            var resut = first.Concat(second).Concat(third).ToDictionary(k => k.Key, v => v.Value);

            // Only keys that are present are emitted, so an absent column number shifts the later
            // values left instead of leaving a gap.
            Line = resut.OrderBy(o => o.Key).Select(o => o.Value).ToArray();
        }

        private static DataTypes.IBaseDataType CreateDataTypeObject(string dataType)
        {
            // A line too short to reach column 3 leaves DataType null, which ends up here.
            if (dataType == null) throw new ArgumentNullException("dataType");

            dataType = dataType.ToUpperInvariant();

            // The codes are digit strings, so upper-casing leaves them unchanged.
            if (dataType == DataTypeCode.Obligation) return new DataTypes.ObligationDataType();

            throw new NotSupportedException(string.Format("Data type <{0}> is not supported by DataType's.", dataType));
        }

        private static DataTypes.IBaseDataType CreateSubjectTypeObject(string subjectType)
        {
            if (subjectType == null) throw new ArgumentNullException("subjectType");

            subjectType = subjectType.ToUpperInvariant();

            if (subjectType == SubjectTypeCode.Consumer) return new DataTypes.ConsumerDataType();

            throw new NotSupportedException(string.Format("Subject type <{0}> is not supported by SubjectType's.", subjectType));
        }

        public OperationInfo GetOperationInfo()
        {
            // The description is built before the code is checked, so it is computed even when the
            // method then returns null; the switch overwrites the AddCase default.
            var operation = new OperationInfo
                            {
                                OperationType = OperationTypeEnum.AddCase,
                                Id = Id,
                                Description = GetOperationDescription()
                            };

            switch (Code)
            {
                case OperationCode.AddCase:
                    operation.OperationType = OperationTypeEnum.AddCase;
                    break;
                case OperationCode.UnsuspendCase:
                    operation.OperationType = OperationTypeEnum.UnsuspendCase;
                    break;
                case OperationCode.UpdateCase:
                    operation.OperationType = OperationTypeEnum.UpdateCase;
                    break;
                case OperationCode.RemoveCase:
                    operation.OperationType = OperationTypeEnum.RemoveCase;
                    break;
                case OperationCode.SuspendCase:
                    operation.OperationType = OperationTypeEnum.SuspendCase;
                    break;
                default:
                    return null;
            }


            return operation;
        }

        private string GetOperationDescription()
        {
            string result = string.Empty;
            // Compares the raw codes, without upper-casing, against the consumer value "01" and
            // the obligation value "02". Each part of the text is added only when its code
            // matches, and the result stays empty when neither code matches.
            if (SubjectType == "01")
            {
                var subject = SubjectTypeObject as DataTypes.ConsumerDataType;
                result = "Konsument: " + subject.FirstName + " " + subject.Surname + "; Pesel: " + subject.Pesel;
            }

            if (DataType == "02")
            {
                // The as-cast yields null for any other data type object, and in that case nothing
                // is appended.
                var obligation = DataTypeObject as DataTypes.ObligationDataType;
                if (obligation != null)
                    result = result + " Zobowiązań: 1 na kwotę " + obligation.Arrears + " " + obligation.Currency;
            }

            return result;
        }
    }
}
