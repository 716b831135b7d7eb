/*
 * Case update request made of a debtor, groups of alimony, executive and ordinary obligations in
 * Items, a note, and attributes for the remove reason and provider visibility.
 */
namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	using System;
	using System.Linq;
	using System.Xml.Serialization;
	using System.ComponentModel;

	[Serializable()]
	public class UpdateCase
	{
		public UpdateCase()
		{
			// Paid matches the DefaultValue, so obligationRemoveReason is written only for other
			// reasons.
			ObligationRemoveReason = RemoveReasonEnum.Paid;
		}

		public Debtor Debtor { get; set; }
		/// <summary>
		/// The type of each Items entry picks its element name, and the entries are written in
		/// array order.
		/// </summary>
		[XmlElement("AlimonyObligations", typeof(UpdateCaseAlimonyObligations))]
		[XmlElement("ExecutiveObligations", typeof(UpdateCaseExecutiveObligations))]
		[XmlElement("Obligations", typeof(UpdateCaseObligations))]
		public object[] Items { get; set; }
		public string Note { get; set; }
		[XmlAttribute("obligationRemoveReason")]
		[DefaultValue(RemoveReasonEnum.Paid)]
		public RemoveReasonEnum ObligationRemoveReason { get; set; }
		/// <summary>
		/// showProvider is written only when ShowProviderSpecified is true.
		/// </summary>
		[XmlAttribute("showProvider")]
		public bool ShowProvider { get; set; }
		[XmlIgnore]
		public bool ShowProviderSpecified { get; set; }

		/// <summary>
		/// Returns the first Items entry of type T, or null when Items is null or holds no such
		/// entry. For example, GetUpdateCaseObligations&lt;UpdateCaseObligations&gt;() returns the
		/// Obligations group.
		/// </summary>
		public T GetUpdateCaseObligations<T>() where T : class =>
			Items?.FirstOrDefault(i => i is T) as T;
	}
}
