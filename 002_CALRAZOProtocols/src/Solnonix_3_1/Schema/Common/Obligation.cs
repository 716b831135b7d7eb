/*
 * Holds ordinary obligation data. Unlike ExecutiveObligation, the objections state lives in two
 * ignored properties, and ObjectionsNode is computed from them when serializing and split back
 * into them when reading.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlInclude(typeof(UpdateObligation))]
	[XmlInclude(typeof(AddObligation))]
	[XmlInclude(typeof(Schema.Output.ResponseObligation))]
	public class Obligation
	{
		public string Title { get; set; }

		[XmlElement("CustomType", typeof(string))]
		[XmlElement("Type", typeof(ObligationTypeEnum))]
		public object ObligationTypeNode { get; set; }

		[XmlElement(DataType = "date")]
		public DateTime CallSent { get; set; }
		[XmlElement(DataType = "date")]
		public DateTime PaymentDate { get; set; }
		public Money Debt { get; set; }
		public Money Arrears { get; set; }
		public string Proceedings { get; set; }

		[XmlElement("NoObjections", typeof(bool))]
		[XmlElement("Objections", typeof(string))]
		public object ObjectionsNode
		{
			// NoObjections takes priority: if it is true and Objections is also set, only
			// NoObjections is written. If NoObjections is false and Objections is null, an empty
			// Objections element is written.
			get
			{
				if (NoObjections)
				{
					return true;
				}
				return Objections ?? string.Empty;
			}
			set
			{
				// A NoObjections element arrives as a bool, which clears any objection text. Any
				// other value becomes the Objections text and sets NoObjections to false.
				if (value is bool)
				{
					Objections = null;
					NoObjections = Convert.ToBoolean(value);
				}
				else
				{
					Objections = Convert.ToString(value);
					NoObjections = false;
				}
			}
		}

		[XmlIgnore]
		public bool NoObjections { get; set; }

		[XmlIgnore]
		public string Objections { get; set; }

		public string Note { get; set; }
	}
}
