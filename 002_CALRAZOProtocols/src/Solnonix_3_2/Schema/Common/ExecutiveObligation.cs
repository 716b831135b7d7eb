/*
 * Executive obligation data shared by the add, update and response subclasses. The objections
 * choice reaches XmlSerializer through ObjectionsNode, which maps a single XML element onto the
 * ignored NoObjections and Objections properties.
 */
namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;
	using CALRAZO.Protocols.Solnonix_3_2.Schema.Output;
	using System;
	using System.Xml.Serialization;

	[System.SerializableAttribute()]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(UpdateExecutiveObligation))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(AddExecutiveObligation))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(ResponseExecutiveObligation))]
	public class ExecutiveObligation
	{
		/// <summary>
		/// A string is written as CustomType and an ExecutiveObligationTypeEnum as Type; the
		/// value's runtime type picks the element.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("CustomType", typeof(string))]
		[System.Xml.Serialization.XmlElementAttribute("Type", typeof(ExecutiveObligationTypeEnum))]
		public object ExecutiveTypeNode { get; set; }

		/// <summary>
		/// These dates have no Specified partner, so they are always written, as 0001-01-01 when
		/// unset.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "date")]
		public DateTime Date { get; set; }

		public string Signature { get; set; }

		public string DecidingAuthority { get; set; }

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
				// NoObjections takes priority. If it is false the Objections element is written,
				// empty when null. For example, reading NoObjections false and writing the object
				// back gives an empty Objections element.
				if (NoObjections == true) return true;

				return Objections ?? string.Empty;
			}
			set
			{
				// A bool arrives from a NoObjections element. Clearing Objections keeps the pair
				// consistent so the getter returns the same choice.
				if (value is bool)
				{
					Objections = null;
					NoObjections = Convert.ToBoolean(value);
					return;
				}

				// Any other value comes from an Objections element and clears NoObjections.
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
