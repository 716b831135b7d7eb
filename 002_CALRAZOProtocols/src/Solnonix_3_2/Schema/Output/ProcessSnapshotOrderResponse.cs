/*
 * Result of processing a snapshot: either an Error or the InformationManagement order list, with
 * the element chosen by the runtime type of Item.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    [XmlType(AnonymousType = true)]
    public partial class ProcessSnapshotOrderResponse
    {
        [XmlElement("Error", typeof(Error))]
        [XmlElement("InformationManagement", typeof(ProcessSnapshotInformationManagementOrders))]
        public object Item { get; set; }
    }
}
