/*
 * Body of a disclosure report, grouping obligation, paid-obligation and document records.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [XmlType(AnonymousType = true)]
    public partial class Report
    {
        /// <summary>
        /// Each list gets its own wrapper element named after the property. A null list writes
        /// nothing, while an empty one writes an empty wrapper.
        /// </summary>
        [XmlArrayItem("ObligationInformation", IsNullable = false)]
        public DRObligationInformation[] ObligationInformations { get; set; }

        [XmlArrayItem("PaidObligationInformation", IsNullable = false)]
        public DRPaidObligationInformation[] PaidObligationInformations { get; set; }

        [XmlArrayItem("DocumentInformation", IsNullable = false)]
        public DRDocumentInformation[] DocumentInformations { get; set; }
    }
}
