/*
 * XML shape of a new obligation: the owner userID, document data, amounts, and the debtor as
 * either a LegalPerson or an Entrepreneur element, plus attributes that control publishing and
 * arbitration transfer.
 */
using System;
using System.Xml.Serialization;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;
using System.ComponentModel;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable]
    public class AddObligation
    {
        [XmlAttribute("userID")]
        public string UserId { get; set; }

        public string DocumentNumber { get; set; }

        public DocumentTypeEnum DocumentType { get; set; }

        /// <summary>
        /// The date data type writes only the calendar date, and any time part of the value is not
        /// written.
        /// </summary>
        [XmlElement(DataType = "date")]
        public System.DateTime DocumentCreationDate { get; set; }

        [XmlElement(DataType = "date")]
        public System.DateTime DueDate { get; set; }

        public string BankAccount { get; set; }

        public Money TotalAmount { get; set; }

        public Money TotalAmountNet { get; set; }

        /// <summary>
        /// The element name is chosen from the runtime type of Item, so Item must hold one of these
        /// two types.
        /// </summary>
        [XmlElement("LegalPerson", typeof(LegalPerson))]
        [XmlElement("Entrepreneur", typeof(Entrepreneur))]
        public object Item { get; set; }

        /// <summary>
        /// With no name given, the attribute is written as "PublishCreditorData", unlike the
        /// camel-case names of the other attributes.
        /// </summary>
        [XmlAttribute]
        public bool PublishCreditorData { get; set; }

        /// <summary>
        /// The initializer matches the DefaultValue, so Manual is left out on writing, and a
        /// missing attribute reads back as Manual.
        /// </summary>
        [XmlAttribute("transferToArbitrationStageMethod")]
        [DefaultValue(ActionTrigerEnum.Manual)]
        public ActionTrigerEnum TransferToArbitrationStageMethod { get; set; } = ActionTrigerEnum.Manual;

        /// <summary>
        /// There is no default or Specified flag, so this attribute is always written and reads as
        /// 0 when absent.
        /// </summary>
        [XmlAttribute("holdDaysBeforeAutomaticTransfer")]
        public int HoldDaysBeforeAutomaticTransfer { get; set; }
    }
}
