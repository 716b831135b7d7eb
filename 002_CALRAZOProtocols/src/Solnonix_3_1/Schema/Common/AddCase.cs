/*
 * Models the add-case request in the XML schema: a debtor, a mixed list of obligation groups, a
 * note, a debtor notification, a source name and a showProvider flag. XmlSerializer picks each
 * Items element name from its object's runtime type, and picks the type from the element name when
 * reading. GetAddCaseObligations then pulls a single group back out of that mixed list.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Common
{
	/// <remarks/>
	[Serializable]
	public class AddCase
	{
		/// <summary>
		/// XmlSerializer calls this parameterless constructor before it reads any attributes.
		/// </summary>
		public AddCase()
		{
			// Without this, a document with no showProvider attribute would read back as false
			// instead of the declared default true. Because of DefaultValue(true), a true value is
			// left out when writing.
			this.ShowProvider = true;
		}

		/// <remarks/>
		public Debtor Debtor { get; set; }

		/// <remarks/>
		[XmlElement("AlimonyObligations", typeof(AddCaseAlimonyObligations))]
		[XmlElement("ExecutiveObligations", typeof(AddCaseExecutiveObligations))]
		[XmlElement("Obligations", typeof(AddCaseObligations))]
		public object[] Items { get; set; }

		/// <remarks/>
		public string Note { get; set; }

		/// <remarks/>
		public NotifyDebtor Notify { get; set; }

		/// <remarks/>
		public string ApplicationSourceName { get; set; }

		/// <remarks/>
		[XmlAttribute("showProvider")]
		[DefaultValue(true)]
		public bool ShowProvider { get; set; }

		/// <summary>
		/// Returns the first Items entry of type T, or null if there is none. For example, with
		/// Items holding AddCaseObligations and then AddCaseAlimonyObligations, T =
		/// AddCaseAlimonyObligations returns the second entry.
		/// </summary>
		public T GetAddCaseObligations<T>() where T : class
		{
			// Items must not be null, because FirstOrDefault throws on a null source. The `as`
			// cast cannot fail, since the `is` test already matched.
			return this.Items.FirstOrDefault(i => i is T) as T;
		}
	}

	/// <remarks/>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class AddCaseAlimonyObligations
	{
		/// <remarks/>
		[XmlElement("AlimonyObligation")]
		public AddAlimonyObligation[] AlimonyObligation { get; set; }
	}

	/// <remarks/>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class AddCaseExecutiveObligations
	{
		/// <remarks/>
		[XmlElement("ExecutiveObligation")]
		public AddExecutiveObligation[] ExecutiveObligation { get; set; }
	}

	/// <remarks/>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class AddCaseObligations
	{
		/// <remarks/>
		[XmlElement("Obligation")]
		public AddObligation[] Obligation { get; set; }
	}
}
