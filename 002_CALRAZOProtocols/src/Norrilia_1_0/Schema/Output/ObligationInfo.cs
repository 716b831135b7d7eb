/*
 * One obligation in a list result: its data, its state, its recorded payments, and optional hold
 * start and end dates.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class ObligationInfo
    {
        public Obligation Obligation { get; set; }

        public ObligationState ObligationState { get; set; }

        public RegisteredObligationPayment[] Payments { get; set; }

        [XmlAttribute("userID")]
        public string UserId { get; set; }

        [XmlElement(DataType = "date")]
        public System.Nullable<System.DateTime> HoldStartDate { get; set; }

        /// <summary>
        /// The hold dates are nullable, yet they are still written only when their Specified flag
        /// is true.
        /// </summary>
        [XmlIgnore()]
        public bool HoldStartDateSpecified { get; set; }

        [XmlElement(DataType = "date")]
        public System.Nullable<System.DateTime> HoldEndDate { get; set; }

        [XmlIgnore()]
        public bool HoldEndDateSpecified { get; set; }
    }
}
