/*
 * Response kinds, simple 0 and monitor 1, left out of generated schemas.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_1.Schema.Output
{
    [XmlType(IncludeInSchema = false)]
    public enum ResponseTypes
    {
        SimpleResponseType,
        MonitorResponseType
    }
}
