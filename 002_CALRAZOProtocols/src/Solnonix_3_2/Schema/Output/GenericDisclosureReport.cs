/*
 * Registry report record: a GUID number, creation time, a consumer or non-consumer incognito
 * search criterion, the requester, and a mixed list of reports.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class GenericDisclosureReport
    {
        public Guid RegistryReportNumber { get; set; }

        public DateTime Created { get; set; }

        [XmlElement("IncognitoSearchRegistryReportConsumer", typeof(IncognitoSearchRegistryReportConsumer))]
        [XmlElement("IncognitoSearchRegistryReportNonConsumer", typeof(IncognitoSearchRegistryReportNonConsumer))]
        public object SearchCriterion { get; set; }

        public Requester RegistryReportRequester { get; set; }

        /// <summary>
        /// Entries may mix types. Each is written as DisclosureReport, SimpleDisclosureReport or
        /// DebtExceedReport according to its runtime type, repeated directly without a wrapper.
        /// </summary>
        [XmlElement("DisclosureReport", typeof(RegistryDisclosureReport))]
        [XmlElement("SimpleDisclosureReport", typeof(SimpleDisclosureReport))]
        [XmlElement("DebtExceedReport", typeof(DebtExceedReport))]
        public object[] Report { get; set; }
    }
}
