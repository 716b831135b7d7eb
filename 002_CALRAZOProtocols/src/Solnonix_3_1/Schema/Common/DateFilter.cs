/*
 * A date range filter whose bounds are xs:date elements, so only the date part is written.
 */
using System;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class DateFilter
	{
		/// <remarks/>
		[XmlElement(DataType = "date")]
		public DateTime From { get; set; }

		/// <remarks/>
		[XmlIgnore]
		public bool FromSpecified { get; set; }
		/// <summary>
		/// To is written only when ToSpecified is true, and reading a To element sets ToSpecified.
		/// The same holds for From with FromSpecified.
		/// </summary>
		[XmlElement(DataType = "date")]
		public DateTime To { get; set; }

		/// <remarks/>
		[XmlIgnore]
		public bool ToSpecified { get; set; }

	}
}
