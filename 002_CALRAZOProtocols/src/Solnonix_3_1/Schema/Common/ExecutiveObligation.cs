/*
 * Holds executive obligation data in which the type and the objections are each stored in one
 * object node, and the node's runtime type picks the XML element. NoObjections and Objections are
 * non-serialized views that read and write ObjectionsNode.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	[Serializable()]
	[XmlInclude(typeof(UpdateExecutiveObligation))]
	[XmlInclude(typeof(AddExecutiveObligation))]
	[XmlInclude(typeof(Schema.Output.ResponseExecutiveObligation))]
	public class ExecutiveObligation
	{
		/// <summary>
		/// A string value is written as CustomType, and an ExecutiveObligationTypeEnum value is
		/// written as Type.
		/// </summary>
		[XmlElement("CustomType", typeof(string))]
		[XmlElement("Type", typeof(ExecutiveObligationTypeEnum))]
		public object ExecutiveTypeNode { get; set; }
		[XmlElement(DataType = "date")]
		public DateTime Date { get; set; }
		public string Signature { get; set; }
		public string DecidingAuthority { get; set; }
		[XmlElement(DataType = "date")]
		public DateTime CallSent { get; set; }
		[XmlElement(DataType = "date")]
		public DateTime PaymentDate { get; set; }
		public Money Debt { get; set; }
		public Money Arrears { get; set; }
		public string Proceedings { get; set; }
		[XmlElement("NoObjections", typeof(object))]
		[XmlElement("Objections", typeof(string))]
		public object ObjectionsNode { get; set; }
		[XmlIgnore]
		public bool NoObjections
		{
			get
			{
				// Any node that is not a string, including null, counts as no objections. Setting
				// Objections to null therefore makes this property true.
				return !(ObjectionsNode is string);
			}
			set
			{
				if (!value)
				{
					// An empty string marks objections as present but without text.
					ObjectionsNode = string.Empty;
					return;
				}
				ObjectionsNode = true;
			}
		}
		[XmlIgnore]
		public string Objections
		{
			get
			{
				if (ObjectionsNode is string)
				{
					return (string)ObjectionsNode;
				}
				return null;
			}
			set
			{
				// If null is assigned here, NoObjections reads back as true and Objections reads
				// back as null.
				ObjectionsNode = value;
			}
		}
		public string Note { get; set; }
	}
}
