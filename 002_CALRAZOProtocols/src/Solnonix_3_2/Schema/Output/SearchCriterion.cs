/*
 * Records what a disclosure search looked for: an identity number or name, an authorization date,
 * and the kind of search and criterion.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class SearchCriterion
    {
        public NonConsumerIdentityNumber NonConsumerIdentityNumber { get; set; }

        public ConsumerIdentityNumber ConsumerIdentityNumber { get; set; }

        public string Name { get; set; }

        [XmlElement(DataType = "date")]
        public DateTime AuthorizationDate { get; set; }

        /// <summary>
        /// AuthorizationDate is written only while this is true, and it is not derived from the
        /// date. The serializer sets it when the element is read.
        /// </summary>
        [XmlIgnore]
        public bool AuthorizationDateSpecified { get; set; }

        /// <summary>
        /// Omitted when RegularSearch. The constructor makes a missing element read back as
        /// RegularSearch.
        /// </summary>
        [DefaultValue(SearchTypeEnum.RegularSearch)]
        public SearchTypeEnum SearchType { get; set; }

        public SearchCriterionTypeEnum SearchCriterionType { get; set; }

        public SearchCriterion()
        {
            this.SearchType = SearchTypeEnum.RegularSearch;
        }
    }
}
