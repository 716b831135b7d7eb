/*
 * A snapshot request holding Case and PaidObligationCase elements in any order within one Items
 * array. Each entry extends an update type with an ID and an IDType attribute that name the target
 * entity. ProcessSnapshotCase also carries a debtor notification.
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
	public class ProcessSnapshot
	{
		/// <remarks/>
		[XmlElement("Case", typeof(ProcessSnapshotCase))]
		[XmlElement("PaidObligationCase", typeof(ProcessSnapshotPaidObligationCase))]
		public object[] Items { get; set; }
	}

	/// <remarks/>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class ProcessSnapshotCase : UpdateCase
	{
		/// <summary>
		/// The constructor runs before the IDType attribute is read.
		/// </summary>
		public ProcessSnapshotCase()
		{
			// An absent IDType reads back as UserId, matching DefaultValue. A UserId value is left
			// out when writing.
			this.IdType = IdTypeEnum.UserId;
		}

		/// <remarks/>
		public NotifyDebtor Notify { get; set; }

		/// <remarks/>
		[XmlAttribute("ID")]
		public string Id { get; set; }

		/// <remarks/>
		[XmlAttribute("IDType")]
		[DefaultValue(IdTypeEnum.UserId)]
		public IdTypeEnum IdType { get; set; }
	}

	/// <remarks/>
	[Serializable]
	[XmlType(AnonymousType = true)]
	public class ProcessSnapshotPaidObligationCase : UpdatePaidObligationCase
	{
		/// <remarks/>
		[XmlAttribute("ID")]
		public string Id { get; set; }

		/// <remarks/>
		[XmlAttribute("IDType")]
		[DefaultValue(IdTypeEnum.UserId)]
		public IdTypeEnum IdType { get; set; }
	}
}
