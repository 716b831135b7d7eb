/*
 * Writes the snapshot orders as repeated Order elements directly under this element, with no extra
 * array wrapper.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [XmlType(AnonymousType = true)]
    public partial class ProcessSnapshotInformationManagementOrders
    {
        [XmlElement("Order")]
        public ProcessSnapshotInformationManagementOrder[] Order { get; set; }
    }
}
