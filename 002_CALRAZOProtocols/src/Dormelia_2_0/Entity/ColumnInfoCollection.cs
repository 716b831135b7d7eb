/*
 * Defines the fixed column layout of a delimited file. Three static lists give each column type a
 * header and a zero-based position: base columns at 0–40, executive-obligation columns at 41–43
 * and a further three at 44–46. Lookups by column type search all 47 entries, while Count covers
 * only the first 44. GetHeaderLine chooses which groups to include from its flags, sorts them by
 * position, optionally appends two error headers, joins everything with the caller's separator and
 * prefixes "#". The lists are built once in static initializers, and each property below copies
 * them into a new list on every access.
 */
using CALRAZO.Protocols.Resource.Dormelia._2._0;
using System.Collections.Generic;
using System.Linq;

namespace CALRAZO.Protocols.Dormelia_2_0.Entity
{
    public class ColumnInfoCollection
    {
        #region columns

        private static string _headerPrefix = "#";

        /// <summary>
        /// Base columns, included in every header line. Orders 0 to 40 run consecutively, so a
        /// column's order equals its index in this list. Each header is passed as a delegate that
        /// reads ColumnHeaders, not as a fixed string.
        /// </summary>
        private static IList<ColumnInfo> _columnsBase = new List<ColumnInfo>
                {
                    new ColumnInfo(ColumnTypeEnum.OperationType, () => ColumnHeaders.OperationType, 0),
                    new ColumnInfo(ColumnTypeEnum.InformationType, () => ColumnHeaders.InformationType,  1),
                    new ColumnInfo(ColumnTypeEnum.CaseId, () => ColumnHeaders.CaseId,  2),
                    new ColumnInfo(ColumnTypeEnum.Name, () => ColumnHeaders.Name,  3),
                    new ColumnInfo(ColumnTypeEnum.Nip, () => ColumnHeaders.NIP,  4),
                    new ColumnInfo(ColumnTypeEnum.Regon, () => ColumnHeaders.Regon,  5),
                    new ColumnInfo(ColumnTypeEnum.Selvimex, () => ColumnHeaders.SELVIMEX,  6),
                    new ColumnInfo(ColumnTypeEnum.RegistrationNumber, () => ColumnHeaders.RegistrationNumber,  7),
                    new ColumnInfo(ColumnTypeEnum.RegistryName, () => ColumnHeaders.RegistryName,  8),
                    new ColumnInfo(ColumnTypeEnum.SeatAddress1, () => ColumnHeaders.SeatAddress1,  9),
                    new ColumnInfo(ColumnTypeEnum.SeatAddress2, () => ColumnHeaders.SeatAddress2,  10),
                    new ColumnInfo(ColumnTypeEnum.SeatAddress3, () => ColumnHeaders.SeatAddress3,  11),
                    new ColumnInfo(ColumnTypeEnum.SeatAddress4, () => ColumnHeaders.SeatAddress4,  12),
                    new ColumnInfo(ColumnTypeEnum.FirstName, () => ColumnHeaders.FirstName, 13),
                    new ColumnInfo(ColumnTypeEnum.SecondName, () => ColumnHeaders.SecondName, 14),
                    new ColumnInfo(ColumnTypeEnum.Surname, () => ColumnHeaders.Surname, 15),
                    new ColumnInfo(ColumnTypeEnum.Citizenship, () => ColumnHeaders.Citizenship, 16),
                    new ColumnInfo(ColumnTypeEnum.Address1, () => ColumnHeaders.Address1, 17),
                    new ColumnInfo(ColumnTypeEnum.Address2, () => ColumnHeaders.Address2, 18),
                    new ColumnInfo(ColumnTypeEnum.Address3, () => ColumnHeaders.Address3, 19),
                    new ColumnInfo(ColumnTypeEnum.Address4, () => ColumnHeaders.Address4, 20),
                    new ColumnInfo(ColumnTypeEnum.Birthday, () => ColumnHeaders.Birthday, 21),
                    new ColumnInfo(ColumnTypeEnum.Pesel, () => ColumnHeaders.PESEL, 22),
                    new ColumnInfo(ColumnTypeEnum.IdentityCardType, () => ColumnHeaders.IdentityCardType, 23),
                    new ColumnInfo(ColumnTypeEnum.IdentityCardSeries, () => ColumnHeaders.IdentityCardSeries, 24),
                    new ColumnInfo(ColumnTypeEnum.IdentityCardNumber, () => ColumnHeaders.IdentityCardNumber, 25),
                    new ColumnInfo(ColumnTypeEnum.Id, () => ColumnHeaders.Id, 26),
                    new ColumnInfo(ColumnTypeEnum.Title, () => ColumnHeaders.Title, 27),
                    new ColumnInfo(ColumnTypeEnum.Debt, () => ColumnHeaders.Debt, 28),
                    new ColumnInfo(ColumnTypeEnum.Arrears, () => ColumnHeaders.Arrears, 29),
                    new ColumnInfo(ColumnTypeEnum.Currency, () => ColumnHeaders.Currency, 30),
                    new ColumnInfo(ColumnTypeEnum.PaymentDate, () => ColumnHeaders.PaymentDate, 31),
                    new ColumnInfo(ColumnTypeEnum.Objections, () => ColumnHeaders.Objections, 32),
                    new ColumnInfo(ColumnTypeEnum.Proceedings, () => ColumnHeaders.Proceedings, 33),
                    new ColumnInfo(ColumnTypeEnum.Callsent, () => ColumnHeaders.Callsent, 34),
                    new ColumnInfo(ColumnTypeEnum.SuspendCaseObligationDate, () => ColumnHeaders.SuspendCaseObligationDate, 35),
                    new ColumnInfo(ColumnTypeEnum.NotifyDebtor, () => ColumnHeaders.NotifyDebtor, 36),
                    new ColumnInfo(ColumnTypeEnum.NotifyAddress1, () => ColumnHeaders.NotifyAddress1, 37),
                    new ColumnInfo(ColumnTypeEnum.NotifyAddress2, () => ColumnHeaders.NotifyAddress2, 38),
                    new ColumnInfo(ColumnTypeEnum.NotifyAddress3, () => ColumnHeaders.NotifyAddress3, 39),
                    new ColumnInfo(ColumnTypeEnum.NotifyAddress4, () => ColumnHeaders.NotifyAddress4, 40),
                };
        /// <summary>
        /// Executive-obligation columns continue the numbering at 41 to 43, right after the last
        /// base column, so appending them keeps the positions contiguous.
        /// </summary>
        private static IList<ColumnInfo> _columnsExecutiveObligation = new List<ColumnInfo>
                {
                    new ColumnInfo(ColumnTypeEnum.ExecutiveObligationSignature,() => ColumnHeaders.ExecutiveObligationSignature, 41),
                    new ColumnInfo(ColumnTypeEnum.ExecutiveObligationDate,() => ColumnHeaders.ExecutiveObligationDate, 42),
                    new ColumnInfo(ColumnTypeEnum.ExecutiveObligationDecidingAuthority,() => ColumnHeaders.ExecutiveObligationDecidingAuthority, 43)
                };
        /// <summary>
        /// Columns added to the header only when the GAC flag is set, at orders 44 to 46. They are
        /// left out of Columns and Count but included in ColumnsAll, so lookups by column type
        /// still find them.
        /// </summary>
        private static IList<ColumnInfo> _columnsGAC = new List<ColumnInfo>
                {
                    new ColumnInfo(ColumnTypeEnum.CaseSystemId, () => ColumnHeaders.CaseSystemId,  44),
                    new ColumnInfo(ColumnTypeEnum.ObligationSystemId, () => ColumnHeaders.ObligationSystemId,   45),
                    new ColumnInfo(ColumnTypeEnum.ErrorDescription, () => ColumnHeaders.ErrorDescription,  46)
                };

        #endregion

        /// <summary>
        /// Base plus executive-obligation columns, 44 entries in all. A new list is built on every
        /// read, so changing the result does not touch the static lists.
        /// </summary>
        private static IList<ColumnInfo> Columns
        {
            get
            {
                var list = new List<ColumnInfo>();
                AddRange(list, _columnsBase);
                AddRange(list, _columnsExecutiveObligation);
                return list;
            }
        }

        /// <summary>
        /// All 47 columns: Columns plus the GAC list. GetColumnInfo searches this list, so a column
        /// type from any of the three groups can be resolved.
        /// </summary>
        private static IList<ColumnInfo> ColumnsAll
        {
            get
            {
                var list = new List<ColumnInfo>();
                AddRange(list, Columns);
                AddRange(list, _columnsGAC);
                return list;
            }
        }

        /// <summary>
        /// Number of columns without the GAC group: 41 + 3 = 44. This holds whether or not a given
        /// file carries executive obligations.
        /// </summary>
        public static int Count => Columns.Count;

        /// <summary>
        /// Headers appended after the sorted columns when results is true and isGAC is false. A
        /// fresh list is built on each access.
        /// </summary>
        private static IList<string> ErrorColumns => new List<string>()
        {
            ColumnHeaders.StatusCode,
            ColumnHeaders.ErrorDescription
        };

        /// <summary>
        /// One-based position. For example, CaseId has order 2, so this returns 3.
        /// </summary>
        public static int GetColumnOrderIteratedFromOne(ColumnTypeEnum columnType)
        {
            return GetColumnInfo(columnType).Order + 1;
        }

        public static int GetColumnOrder(ColumnTypeEnum columnType)
        {
            return GetColumnInfo(columnType).Order;
        }

        /// <summary>
        /// Single throws InvalidOperationException if the column type is absent from all three
        /// lists or appears more than once. Any column type looked up here therefore needs exactly
        /// one entry.
        /// </summary>
        public static ColumnInfo GetColumnInfo(ColumnTypeEnum columnType)
        {
            return ColumnsAll.Single(c => c.ColumnType == columnType);
        }

        /// <summary>
        /// isGAC adds the executive-obligation columns whatever haveExecutiveObligations says, and
        /// it suppresses the error headers even when results is true. Example: with results true,
        /// isGAC false and haveExecutiveObligations false, the line has 41 base headers plus
        /// StatusCode and ErrorDescription, 43 in all, joined by separator and preceded by "#".
        /// </summary>
        public static string GetHeaderLine(bool results, string separator, bool haveExecutiveObligations, bool isGAC)
        {
            // Copies the base list so that the AddRange calls below do not extend the shared
            // static list.
            IList<ColumnInfo> columns = new List<ColumnInfo>(_columnsBase);
            if (isGAC)
            {
                AddRange(columns, _columnsExecutiveObligation);
                AddRange(columns, _columnsGAC);
            }
            else if (haveExecutiveObligations)
            {
                AddRange(columns, _columnsExecutiveObligation);
            }
            // Sorting by Order fixes the column sequence whatever order the groups were added in.
            // The LINQ query does not run until ToArray.
            var headerCollection = columns.OrderBy(c => c.Order).Select(c => c.Header);
            if (results && !isGAC)
            {
                // The error headers go after all sorted columns and have no order value of their
                // own.
                headerCollection = headerCollection.Concat(ErrorColumns);
            }
            return MergeWithHeaderPrefix(string.Join(separator, headerCollection.ToArray()));
        }

        /// <summary>
        /// The prefix is joined directly, with no separator after it. For example, with ";" the
        /// line reads "#", then the first header, then ";", then the second header, and so on.
        /// </summary>
        private static string MergeWithHeaderPrefix(string headers)
        {
            return _headerPrefix + headers;
        }

        /// <summary>
        /// Appends each item of the second list to the first in iteration order, changing the first
        /// list in place. Duplicates are not filtered out.
        /// </summary>
        public static void AddRange<T>(IList<T> collection, IList<T> enumerable)
        {
            foreach (var item in enumerable)
                collection.Add(item);
        }

    }
}
