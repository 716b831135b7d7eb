/*
 * A removal request: an entity reference with verification, plus a removeReason attribute.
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
	public class RemoveInformation : EntityManagementWithVerification
	{
		/// <summary>
		/// The constructor runs before the removeReason attribute is read.
		/// </summary>
		public RemoveInformation()
		{
			// A missing removeReason reads back as Paid, and Paid is left out when writing.
			this.RemoveReason = RemoveReasonEnum.Paid;
		}

		/// <remarks/>
		[XmlAttribute("removeReason")]
		[DefaultValue(RemoveReasonEnum.Paid)]
		public RemoveReasonEnum RemoveReason { get; set; }
	}
}
