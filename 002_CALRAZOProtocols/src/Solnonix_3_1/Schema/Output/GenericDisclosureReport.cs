/*
 * Registry report with a GUID number, a creation time, one search criterion, the requester and a
 * list of reports.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public class GenericDisclosureReport
    {
        public Guid RegistryReportNumber { get; set; }
        public DateTime Created { get; set; }

        /// <summary>
        /// The element name follows the runtime type of SearchCriterion, so it must hold one of
        /// these two Common types.
        /// </summary>
        [XmlElement("IncognitoSearchRegistryReportConsumer", typeof(Common.IncognitoSearchRegistryReportConsumer))]
        [XmlElement("IncognitoSearchRegistryReportNonConsumer", typeof(Common.IncognitoSearchRegistryReportNonConsumer))]
        public object SearchCriterion { get; set; }

        public Requester RegistryReportRequester { get; set; }

        /// <summary>
        /// XmlElement on an array gives repeated DisclosureReport and SimpleDisclosureReport
        /// children with no wrapper, mixed in document order.
        /// </summary>
        [XmlElement("DisclosureReport", typeof(Output.RegistryDisclosureReport), ElementName = "DisclosureReport")]
        [XmlElement("SimpleDisclosureReport", typeof(Output.SimpleDisclosureReport), ElementName = "SimpleDisclosureReport")]
        public object[] Report { get; set; }
    }
}
