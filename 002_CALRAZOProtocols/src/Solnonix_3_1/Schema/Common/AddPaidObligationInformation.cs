/*
 * Attaches one paid obligation, written as element Obligation, to an existing case. That case is
 * found by an ID attribute whose meaning IDType selects, with UserId as the default.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class AddPaidObligationInformation
	{
		/// <remarks/>
		public AddPaidObligationInformationCase Case { get; set; }

		/// <remarks/>
		[XmlElement("Obligation")]
		public PaidObligation Item { get; set; }
	}

	/// <remarks/>
	[Serializable]
	public class AddPaidObligationInformationCase
	{
		/// <summary>
		/// The constructor sets IdType before the serializer reads attributes.
		/// </summary>
		public AddPaidObligationInformationCase()
		{
			// Keeps an absent IDType equal to the declared default UserId rather than the enum's
			// zero value. A UserId value is left out when writing.
			this.IdType = IdTypeEnum.UserId;
		}

		/// <remarks/>
		[XmlAttribute("ID")]
		public string Id { get; set; }

		/// <remarks/>
		[XmlAttribute("IDType")]
		[DefaultValue(IdTypeEnum.UserId)]
		public IdTypeEnum IdType { get; set; }


	}
}
