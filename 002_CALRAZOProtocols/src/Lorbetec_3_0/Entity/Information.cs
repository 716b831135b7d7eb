/*
 * Groups all entity sections that share one report row. Parsing hands the same row to each
 * section, and each section picks its own columns. Writing merges every section's column-keyed
 * strings into a single dictionary.
 */
using System.Linq;
using CALRAZO.Protocols.Protocols.Lorbetec_3_0.RegistryReport.Entity;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public class Information : IBaseDataType
    {
        public Subject Subject { get; set; }
        public ObligationInformation OInformation { get; set; }
        public PositiveInformation PInformation { get; set; }
        public Provider Provider { get; set; }
        public Requester Requester { get; set; }
        public Identifiers Identifiers { get; set; }
        public SimpleDisclosureReport SimpleDisclosureReport { get; set; }
        public ReportInformation ReportInformation { get; set; }
        public DebtExceedReport DebtExceedReport { get; set; }

        /// <summary>
        /// Replaces every section with a new instance before parsing, so values from any earlier
        /// parse are discarded. Each section receives the full row and reads only its own columns,
        /// so the parse order here does not matter.
        /// </summary>
        public void ParseLines(string[] columnValues)
        {
            Subject = new Subject();
            OInformation = new ObligationInformation();
            PInformation = new PositiveInformation();
            Provider = new Provider();
            SimpleDisclosureReport = new SimpleDisclosureReport();
            Requester = new Requester();
            Identifiers = new Identifiers();
            ReportInformation = new ReportInformation();
            DebtExceedReport = new DebtExceedReport();
            Subject.ParseLines(columnValues);
            OInformation.ParseLines(columnValues);
            PInformation.ParseLines(columnValues);
            Provider.ParseLines(columnValues);
            SimpleDisclosureReport.ParseLines(columnValues);
            Requester.ParseLines(columnValues);
            Identifiers.ParseLines(columnValues);
            ReportInformation.ParseLines(columnValues);
            DebtExceedReport.ParseLines(columnValues);
        }

        /// <summary>
        /// A null section is swapped for an empty instance so its columns are still emitted.
        /// ToDictionary throws ArgumentException if two sections map the same column number. The
        /// result is unordered; OutputOrder sorts it by key.
        /// </summary>
        public System.Collections.Generic.IDictionary<int, string> ToStringCollection()
        {
            return (Subject ?? new Subject()).ToStringCollection()
                .Concat((OInformation ?? new ObligationInformation()).ToStringCollection())
                .Concat((PInformation ?? new PositiveInformation()).ToStringCollection())
                .Concat((Provider ?? new Provider()).ToStringCollection())
                .Concat((Requester ?? new Requester()).ToStringCollection())
                .Concat((SimpleDisclosureReport ?? new SimpleDisclosureReport()).ToStringCollection())
                .Concat((Identifiers ?? new Identifiers()).ToStringCollection())
                .Concat((ReportInformation ?? new ReportInformation()).ToStringCollection())
                .Concat((DebtExceedReport ?? new DebtExceedReport()).ToStringCollection())
                .ToDictionary(k => k.Key, v => v.Value);
        }
    }
}
