/*
 * Paid-obligation details for one subject and provider; PaidObligations is written as a wrapper
 * element with one PaidObligation child per entry and no xsi:nil items.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [XmlType(AnonymousType = true)]
    [Serializable]
    public class DRPaidObligationInformation
    {
        /// <remarks/>
        public Common.Subject Subject { get; set; }

        /// <remarks/>
        public Provider Provider { get; set; }

        /// <remarks/>
        [XmlArrayItem("PaidObligation", IsNullable = false)]
        public DRPaidObligation[] PaidObligations { get; set; }
    }
}
