/*
 * Chooses between Address, 0, and AddressRegistred, 1; left out of generated schemas.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_2.Schema
{
    [XmlType(IncludeInSchema = false)]
    public enum AddressChoiceType
    {
        Address,
        AddressRegistred
    }
}
