/*
 * Updates one entity chosen by element name: a case, a paid-obligation case, or one of four
 * obligation-information kinds. The Information-suffixed element names map to the plain obligation
 * classes. The target is named by the ID attribute and its IDType, and verifyResult is a flag.
 */
using FluentValidation;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Input
{
	/// <remarks/>
	[Serializable]
	public class UpdateInformation
	{
		/// <summary>
		/// Both defaults are set before the serializer reads attributes.
		/// </summary>
		public UpdateInformation()
		{
			// Matches DefaultValue(false), so false is never written.
			this.VerifyResult = false;
			// An absent IDType reads back as UserId, and UserId is left out when writing.
			this.IdType = IdTypeEnum.UserId;
		}

		/// <remarks/>
		[XmlElement("AlimonyObligationInformation", typeof(AlimonyObligation))]
		[XmlElement("Case", typeof(UpdateCase))]
		[XmlElement("ExecutiveObligationInformation", typeof(ExecutiveObligation))]
		[XmlElement("ObligationInformation", typeof(Obligation))]
		[XmlElement("PaidObligationCase", typeof(UpdatePaidObligationCase))]
		[XmlElement("PaidObligationInformation", typeof(PaidObligation))]
		public object Item { get; set; }

		/// <remarks/>
		[XmlAttribute("verifyResult")]
		[DefaultValue(false)]
		public bool VerifyResult { get; set; }

		/// <remarks/>
		[XmlAttribute("ID")]
		public string Id { get; set; }

		/// <remarks/>
		[XmlAttribute("IDType")]
		[DefaultValue(IdTypeEnum.UserId)]
		public IdTypeEnum IdType { get; set; }
	}
}
