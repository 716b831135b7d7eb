/*
 * Two management order kinds, 0 and 1, left out of generated XML schemas.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_1.Schema.Input
{
    [XmlType(IncludeInSchema = false)]
    public enum ManagementOrderKind
    {
        ChangeCaseOwner,
        ChangeInformationOwner
    }
}
