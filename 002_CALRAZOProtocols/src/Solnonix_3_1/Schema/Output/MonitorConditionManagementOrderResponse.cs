/*
 * Anonymous XML type that adds no members to the inherited order response.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class MonitorConditionManagementOrderResponse : OrderResponse
    {
    }
}
