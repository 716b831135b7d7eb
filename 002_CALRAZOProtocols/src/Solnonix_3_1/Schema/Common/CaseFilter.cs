using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class CaseFilter
	{
		/// <remarks/>
		[XmlElement("Arrears", typeof(MoneyFilter))]
		[XmlElement("DebtorIdentityNumber", typeof(string))]
		[XmlElement("DeliveryDate", typeof(DateFilter))]
		[XmlElement("LoginName", typeof(string))]
		[XmlChoiceIdentifier("ItemElementName")]
		public object Item { get; set; }

		/// <remarks/>
		[XmlIgnore]
		public CaseFilterItemTypeEnum ItemElementName { get; set; }
	}
}
