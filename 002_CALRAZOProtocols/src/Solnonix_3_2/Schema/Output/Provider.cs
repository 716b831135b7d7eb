/*
 * Identifies an information provider as a consumer, an entrepreneur or a legal person, with an
 * optional numeric category attribute.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.ComponentModel;
    using System.Xml.Serialization;
    
    
    [Serializable()]
    public partial class Provider
    {
        [XmlElement("Consumer", typeof(ProviderConsumer))]
        [XmlElement("Entrepreneur", typeof(ProviderEntrepreneur))]
        [XmlElement("LegalPerson", typeof(ProviderLegalPerson))]
        public object Item { get; set; }

        /// <summary>
        /// XML-facing view of Category. Reading it while Category is null throws, so code should
        /// use Category instead. The serializer checks XmlCategorySpecified before writing this
        /// attribute.
        /// </summary>
        [XmlAttribute("category")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public int XmlCategory {
            get {
                return Category.Value;
            }
            set {
                Category = value;
            }
        }

        /// <summary>
        /// Derived from Category: null omits the attribute, and setting XmlCategory on read makes
        /// this true.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public bool XmlCategorySpecified => Category.HasValue;

        [XmlIgnore]
        public int? Category { get; set; }
    }
}
