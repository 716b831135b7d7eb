/*
 * Obligation data shared by the add, update and response subclasses. ObjectionsNode maps a single
 * XML element, NoObjections or Objections, onto the two ignored properties below.
 */
using CALRAZO.Protocols.Solnonix_3_2.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;
using CALRAZO.Protocols.Solnonix_3_2.Schema.Output;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;
	using CALRAZO.Protocols.Solnonix_3_2.Schema.Output;
	using System;
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateObligation))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AddObligation))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseObligation))]
	public class Obligation
	{
		public string Title { get; set; }

		/// <summary>
		/// A string is written as CustomType and an ObligationTypeEnum as Type; the value's runtime
		/// type picks the element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("CustomType", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Type", typeof(ObligationTypeEnum))]
		public object ObligationTypeNode { get; set; }

		/// <summary>
		/// Neither date has a Specified partner, so both are always written, as 0001-01-01 when
		/// unset.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public DateTime CallSent { get; set; }

		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public DateTime PaymentDate { get; set; }

		public Money Debt { get; set; }

		public Money Arrears { get; set; }

		public string Proceedings { get; set; }

		[XmlElement("NoObjections", typeof(bool))]
		[XmlElement("Objections", typeof(string))]
		public object ObjectionsNode
		{
			get
			{
				// When NoObjections is true, a NoObjections element is written. Otherwise an
				// Objections element is written, empty if Objections is null, so NoObjections
				// false never appears as its own element.
				if (NoObjections == true) return true;

				return Objections ?? string.Empty;
			}
			set
			{
				// A bool comes from a NoObjections element. Objections is cleared so that the
				// getter returns the same choice again.
				if (value is bool)
				{
					Objections = null;
					NoObjections = Convert.ToBoolean(value);
					return;
				}

				// A string comes from an Objections element, which cancels NoObjections.
				Objections = Convert.ToString(value);
				NoObjections = false;
			}
		}

		[XmlIgnore]
		public bool NoObjections { get; set; }

		[XmlIgnore]
		public string Objections { get; set; }

		public string Note { get; set; }
	}
}
