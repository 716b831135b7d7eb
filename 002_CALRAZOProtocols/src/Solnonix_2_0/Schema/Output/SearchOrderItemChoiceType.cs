/*
 * The five search order kinds, 0 to 4. They have the same names and order as the SearchProtocol
 * region of OperationTypeEnum, where SearchMe is 28 rather than 0.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_0.Schema.Output
{
    [XmlType(IncludeInSchema = false)]
    public enum SearchOrderItemChoiceType
    {
        /// <remarks/>
        SearchMe,

        /// <remarks/>
        SearchRegistry,

        /// <remarks/>
        SearchConsumer,

        /// <remarks/>
        SearchDocument,

        /// <remarks/>
        SearchLegalPerson,
    }
}
