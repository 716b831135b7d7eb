/*
 * Processing information kinds: OrderCount 0, Fail 1, FatalError 2, Success 3; left out of
 * generated schemas.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_2.Schema
{
    [XmlType(IncludeInSchema = false)]
    public enum ProcessInfoTypes
    {
        OrderCount,
        Fail,
        FatalError,
        Success
    }
}
