using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_2.Schema
{
    /// <summary>
    /// Identical to ResponseTypes in Solnonix 1.1: SimpleResponseType is 0 in both.
    /// </summary>
    [XmlType(IncludeInSchema = false)]
    public enum ResponseTypes
    {
        SimpleResponseType,
        MonitorResponseType
    }
}
