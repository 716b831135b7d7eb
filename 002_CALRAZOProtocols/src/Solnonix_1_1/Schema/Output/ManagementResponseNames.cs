/*
 * Two management response names, 0 and 1, left out of generated XML schemas.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_1.Schema.Output
{
    [XmlType(IncludeInSchema = false)]

    public enum ManagementResponseNames
    {
        ChangeCaseOwner,
        ChangeInformationOwner
    }
}
