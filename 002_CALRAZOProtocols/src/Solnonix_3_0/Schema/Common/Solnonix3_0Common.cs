namespace CALRAZO.Protocols.Solnonix_3_0.Schema.Common
{
    /// <summary>
    /// Request form of a new case with its obligations, optional note and debtor notification.
    /// </summary>
    [System.Serializable]
    public class AddCase
    {
        public AddCase()
        {
            // Kept in step with the DefaultValue, so showProvider appears in the XML only when
            // false.
            this.ShowProvider = true;
        }

        public Debtor Debtor { get; set; }

        [System.Xml.Serialization.XmlArrayItem("Obligation", IsNullable = false)]
        public AddObligation[] Obligations { get; set; }

        [System.Xml.Serialization.XmlArrayItem("ExecutiveObligation", IsNullable = false)]
        public AddExecutiveObligation[] ExecutiveObligations { get; set; }

        [System.Xml.Serialization.XmlArrayItem("AlimonyObligation", IsNullable = false)]
        public AddAlimonyObligation[] AlimonyObligations { get; set; }

        public string Note { get; set; }

        public NotifyDebtor Notify { get; set; }

        /// <summary>
        /// Maps the client's own identifier to the XML attribute "ID".
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("ID")]
        public string UserId { get; set; }

        [System.Xml.Serialization.XmlAttribute("showProvider")]
        [System.ComponentModel.DefaultValueAttribute(true)]
        public bool ShowProvider { get; set; }
    }

    [System.SerializableAttribute()]
    public class AddExecutiveObligation : ExecutiveObligation
    {
        [System.Xml.Serialization.XmlAttribute("ID")]
        public string UserId { get; set; }
    }

    [System.SerializableAttribute()]
    public class AddObligation : Obligation
    {
        [System.Xml.Serialization.XmlAttribute("ID")]
        public string UserId { get; set; }
    }

    /// <summary>
    /// XmlInclude lets a NotificationAddress be written where an Address is declared; each line
    /// becomes a repeated Line element.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlInclude(typeof(NotificationAddress))]
    public class Address
    {
        [System.Xml.Serialization.XmlElement("Line")]
        public string[] Line { get; set; }
    }
}
