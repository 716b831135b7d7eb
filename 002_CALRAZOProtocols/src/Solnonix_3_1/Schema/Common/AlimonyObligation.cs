/*
 * Alimony obligation record for the 3.1 schema, serialized as XML, with a subtype used for adding
 * one that carries a userID attribute. XmlInclude lets the update, add and response subtypes be
 * read and written wherever the base type is declared. The objections are kept in one node, and
 * NoObjections and Objections are unserialized views over it.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Xml.Serialization;

	/// <summary>
	/// Written on 3.0's AlimonyObligation, without its equality members.
	/// </summary>
	[Serializable()]
	[XmlInclude(typeof(UpdateAlimonyObligation))]
	[XmlInclude(typeof(AddAlimonyObligation))]
	[XmlInclude(typeof(Schema.Output.ResponseAlimonyObligation))]
	public class AlimonyObligation
	{
		public string Title { get; set; }
		[XmlElement(DataType = "date")]
		public DateTime CallSent { get; set; }
		/// <summary>
		/// The serializer writes CallSent only while this is true and sets it when reading finds
		/// the element; it starts false.
		/// </summary>
		[XmlIgnore]
		public bool CallSentSpecified { get; set; }
		[XmlElement(DataType = "date")]
		public DateTime PaymentDate { get; set; }
		public Money Debt { get; set; }
		public Money Arrears { get; set; }
		public string Proceedings { get; set; }
		/// <summary>
		/// The element name follows the node's runtime type: a bool is written as NoObjections, a
		/// string as Objections.
		/// </summary>
		[XmlElement("NoObjections", typeof(bool))]
		[XmlElement("Objections", typeof(string))]
		public object ObjectionsNode { get; set; }
		[XmlIgnore]
		public bool NoObjections
		{
			// A null node also reads as no objections, since only a string counts as objections.
			get => !(ObjectionsNode is string);
			set
			{
				if (!value)
				{
					// False stores an empty string, so an empty Objections element is written and
					// Objections reads "".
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
			// Null here leaves no element to write, and NoObjections then reads true.
			set => ObjectionsNode = value;
		}
		public string Note { get; set; }
	}

	[Serializable()]
	public class AddAlimonyObligation : AlimonyObligation
	{
		[XmlAttribute("userID")]
		public string UserId { get; set; }
	}
}
