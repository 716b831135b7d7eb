/*
 * Models the Number choice of DocumentNumber: an enum type attribute plus the number as element
 * text.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    /// <summary>
    /// AnonymousType makes XmlSerializer treat this as a type defined inline in its element rather
    /// than as a named schema type.
    /// </summary>
    [Serializable]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public class DocumentNumberTypeNumber
    {
        #region Constructors
        public DocumentNumberTypeNumber()
        {
        }

        /// <summary>
        /// Sets both values at once; the parameterless constructor remains because XmlSerializer
        /// needs one.
        /// </summary>
        public DocumentNumberTypeNumber(DocumentNumberTypeEnum type, string value)
        {
            Type = type;
            Value = value;
        }
        #endregion

        [System.Xml.Serialization.XmlAttributeAttribute("type")]
        public DocumentNumberTypeEnum Type { get; set; }

        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value { get; set; }
    }
}
