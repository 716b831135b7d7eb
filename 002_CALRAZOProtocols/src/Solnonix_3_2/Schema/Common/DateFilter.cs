/*
 * Optional date range written as xs:date elements; each bound is left out of the XML while it is
 * still at its default value.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System.Xml.Serialization;


	[System.SerializableAttribute()]
	public class DateFilter
	{

		[XmlElement(DataType = "date")]
		public DateTime From { get; set; }

		/// <summary>
		/// XmlSerializer reads this flag to decide whether to write From, so DateTime.MinValue
		/// means unset.
		/// </summary>
		[XmlIgnore]
		public bool FromSpecified => From != default(DateTime);

		[XmlElement(DataType = "date")]
		public DateTime To { get; set; }

		[XmlIgnore]
		public bool ToSpecified => To != default(DateTime);
	}
}
