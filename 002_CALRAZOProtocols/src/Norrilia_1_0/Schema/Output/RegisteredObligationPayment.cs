/*
 * One recorded payment: the amount, and an optional date that is written only when
 * PaidDateSpecified is true.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class RegisteredObligationPayment
    {
        public Money PaidAmount { get; set; }

        [XmlElement(DataType = "date")]
        public System.Nullable<System.DateTime> PaidDate { get; set; }

        [XmlIgnore()]
        public bool PaidDateSpecified { get; set; }
    }
}
