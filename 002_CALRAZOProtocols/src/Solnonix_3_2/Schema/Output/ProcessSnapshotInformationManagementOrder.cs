/*
 * One order inside a processing snapshot. It carries an add, remove or update payload, and because
 * each element name maps to a distinct type, the runtime type of Item picks the element.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class ProcessSnapshotInformationManagementOrder : OrderBase
    {
        [XmlElement("AddInformation", typeof(Input.AddInformation))]
        [XmlElement("RemoveInformation", typeof(EntityManagementWithVerification))]
        [XmlElement("UpdateInformation", typeof(Input.UpdateInformation))]
        public object Item { get; set; }
    }
}
