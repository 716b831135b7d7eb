/*
 * Error element whose code is an attribute and whose message is the element's text content.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Output
{
    using System;
    using System.Xml.Serialization;

    [Serializable]
    public class Error
    {
        public Error()
        {
        }

        public Error(int errorCode, string message)
        {
            this.Code = errorCode;
            this.Message = message;
            // Marks the code as present. The parameterless constructor leaves the flag false, so
            // code is omitted unless the flag is set.
            this.CodeSpecified = true;
        }

        [XmlAttribute("code")]
        public int Code { get; set; }

        [XmlIgnore]
        public bool CodeSpecified { get; set; }

        [XmlText]
        public string Message { get; set; }
    }
}
