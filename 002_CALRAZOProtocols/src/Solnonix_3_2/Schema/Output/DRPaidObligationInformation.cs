/*
 * Groups the paid obligations of one subject and provider. The array is written as a
 * PaidObligations wrapper holding one PaidObligation child per non-null entry.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;

    [Serializable]
    [XmlType(AnonymousType = true)]
    public class DRPaidObligationInformation
    {
        public Subject Subject { get; set; }

        public Provider Provider { get; set; }

        [XmlArrayItem("PaidObligation", IsNullable = false)]
        public DRPaidObligation[] PaidObligations { get; set; }
    }
}
