/*
 * Same two members in the same order as the Solnonix 1.1 response names, so the values match.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_1_2.Schema
{
    [XmlType(IncludeInSchema = false)]

    public enum ManagementResponseNames
    {
        ChangeCaseOwner,
        ChangeInformationOwner
    }
}
