/*
 * Search order kinds, 0 (SearchMe) to 4 (SearchLegalPerson); IncludeInSchema = false keeps it out
 * of exported schemas.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_1.Schema.Output
{
    [XmlType(IncludeInSchema = false)]
    public enum SearchOrderChoiceType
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
        SearchLegalPerson
    }
}
