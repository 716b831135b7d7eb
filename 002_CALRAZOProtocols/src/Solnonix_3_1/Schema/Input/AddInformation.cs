/*
 * Wraps one add request, chosen by element name: a new case, obligation information, a
 * paid-obligation case or paid-obligation information. The attributes give the user ID, the
 * verifyResult flag and an optional suspension window with a comment. SuspendedFrom and
 * SuspendedTo are written as xs:date attributes only when their Specified flags are true, and
 * reading an attribute sets its flag.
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
	public class AddInformation
	{
		/// <summary>
		/// The constructor runs before attribute reading.
		/// </summary>
		public AddInformation()
		{
			// Keeps the constructor in step with DefaultValue(false). A false verifyResult is left
			// out when writing.
			this.VerifyResult = false;
		}

		/// <remarks/>
		[XmlElement("Case", typeof(AddCase))]
		[XmlElement("ObligationInformation", typeof(AddObligationInformation))]
		[XmlElement("PaidObligationCase", typeof(AddPaidObligationCase))]
		[XmlElement("PaidObligationInformation", typeof(AddPaidObligationInformation))]
		public object Item { get; set; }

		/// <remarks/>
		[XmlAttribute("userID")]
		public string UserId { get; set; }

		/// <remarks/>
		[XmlAttribute("verifyResult")]
		[DefaultValue(false)]
		public bool VerifyResult { get; set; }

		/// <remarks/>
		[XmlAttribute(AttributeName = "suspendedFrom", DataType = "date")]
		public DateTime SuspendedFrom { get; set; }

		/// <remarks/>
		[XmlIgnore]
		public bool SuspendedFromSpecified { get; set; }

		/// <remarks/>
		[XmlAttribute(AttributeName = "suspendedTo", DataType = "date")]
		public DateTime SuspendedTo { get; set; }

		/// <remarks/>
		[XmlIgnore]
		public bool SuspendedToSpecified { get; set; }

		/// <remarks/>
		[XmlAttribute("suspendedComment")]
		public string SuspendedComment { get; set; }
	}
}
