/*
 * Error element with a numeric code attribute and the message as its text content.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    /// <remarks/>
    [Serializable]
    public class Error
    {
        /// <summary>
        /// Parameterless constructor for XmlSerializer; it leaves CodeSpecified false, so code is
        /// omitted unless it is set.
        /// </summary>
        public Error()
        {

        }

        /// <summary>
        /// Sets CodeSpecified so that the code attribute is always written.
        /// </summary>
        public Error(int errorCode, string message)
        {
            this.Code = errorCode;
            this.Message = message;
            this.CodeSpecified = true;
        }

        /// <remarks/>
        [XmlAttribute("code")]
        public int Code { get; set; }

        /// <remarks/>
        [XmlIgnoreAttribute()]
        public bool CodeSpecified { get; set; }

        /// <remarks/>
        [XmlText()]
        public string Message { get; set; }
    }
}
