/*
 * Adds one obligation to an existing case. The Case child names the case by an ID whose meaning
 * IDType selects, with UserId as the default. Item is one obligation, and its element name
 * (AlimonyObligation, ExecutiveObligation or Obligation) decides the class used on reading and is
 * chosen from the runtime type on writing.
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
	public class AddObligationInformation
	{
		/// <remarks/>
		public AddObligationInformationCase Case { get; set; }

		/// <remarks/>
		[XmlElement("AlimonyObligation", typeof(AlimonyObligation))]
		[XmlElement("ExecutiveObligation", typeof(ExecutiveObligation))]
		[XmlElement("Obligation", typeof(Obligation))]
		public object Item { get; set; }
	}

	/// <remarks/>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class AddObligationInformationCase
	{
		/// <summary>
		/// The constructor runs before the IDType attribute is read.
		/// </summary>
		public AddObligationInformationCase()
		{
			// An absent IDType reads back as UserId. A UserId value is left out when writing.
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
