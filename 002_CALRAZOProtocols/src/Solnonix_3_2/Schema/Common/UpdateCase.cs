/*
 * Case update request: debtor, a mixed list of obligation groups, a note, and attributes for the
 * removal reason and provider display. GetUpdateCaseObligations pulls one group type out of that
 * list.
 */
using System.ComponentModel;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_2.Schema.Common
{
	using System;
	using System.Linq;

	[System.SerializableAttribute()]
	public class UpdateCase
	{
		public UpdateCase()
		{
			// Paid matches DefaultValue, so obligationRemoveReason is left out unless it is
			// changed.
			this.ObligationRemoveReason = RemoveReasonEnum.Paid;
		}

		public Debtor Debtor { get; set; }

		/// <summary>
		/// Each entry's runtime type picks its element name: AlimonyObligations,
		/// ExecutiveObligations or Obligations.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("AlimonyObligations", typeof(UpdateCaseAlimonyObligations))]
		[System.Xml.Serialization.XmlElementAttribute("ExecutiveObligations", typeof(UpdateCaseExecutiveObligations))]
		[System.Xml.Serialization.XmlElementAttribute("Obligations", typeof(UpdateCaseObligations))]
		public object[] Items { get; set; }

		public string Note { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("obligationRemoveReason")]
		[System.ComponentModel.DefaultValueAttribute(RemoveReasonEnum.Paid)]
		public RemoveReasonEnum ObligationRemoveReason { get; set; }

		[System.Xml.Serialization.XmlAttributeAttribute("showProvider")]
		public bool ShowProvider { get; set; }

		/// <summary>
		/// showProvider is written only when this flag is set true.
		/// </summary>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ShowProviderSpecified { get; set; }

		/// <summary>
		/// Returns the first entry of type T, or null when Items is null or holds no entry of that
		/// type. For example, with T as UpdateCaseObligations the alimony and executive groups are
		/// skipped, and any later Obligations groups are ignored.
		/// </summary>
		public T GetUpdateCaseObligations<T>() where T : class
		{
			if (this.Items == null) return null;

			return this.Items.FirstOrDefault(i => i is T) as T;
		}
	}
}
