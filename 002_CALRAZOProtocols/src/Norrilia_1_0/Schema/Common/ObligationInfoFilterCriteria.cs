/*
 * Holds optional criteria for an obligations query: delivery and due date ranges, obligation
 * status, information status and an on-hold flag.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [System.Serializable]
    public class ObligationInfoFilterCriteria
    {
        /// <summary>
        /// Date-only values; a range with just one bound is expressed by setting only one of the
        /// two Specified flags.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime DeliveryDateFrom { get; set; }

        /// <summary>
        /// XmlSerializer writes DeliveryDateFrom only when this flag is true and sets the flag to
        /// true when the element is read. Every other Specified flag below works the same way for
        /// its own member.
        /// </summary>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeliveryDateFromSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime DeliveryDateTo { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DeliveryDateToSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime DueDateFrom { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DueDateFromSpecified { get; set; }

        [System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
        public DateTime DueDateTo { get; set; }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DueDateToSpecified { get; set; }

        public ObligationStatusEnum ObligationStatus { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ObligationStatusSpecified { get; set; }

        public InformationStatusEnum InformationStatus { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InformationStatusSpecified { get; set; }

        public bool OnHold { get; set; }
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool OnHoldSpecified { get; set; }
    }
}
