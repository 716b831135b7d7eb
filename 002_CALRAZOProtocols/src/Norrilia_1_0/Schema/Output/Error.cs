/*
 * Error element: a numeric code attribute and the message as the element's text.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable]
    public class Error
    {
        /// <summary>
        /// Needed by the serializer. Code stays unwritten unless CodeSpecified is set later.
        /// </summary>
        public Error()
        {
            
        }

        /// <summary>
        /// Setting CodeSpecified here makes the code attribute appear on output, even when the code
        /// is 0.
        /// </summary>
        public Error(int errorCode, string message)
        {
            Code = errorCode;
            Message = message;

            CodeSpecified = true;
        }

        [XmlAttribute("code")]
        public int Code { get; set; }

        [XmlIgnore]
        public bool CodeSpecified { get; set; }

        [XmlText]
        public string Message { get; set; }
    }
}
