using FluentValidation;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Input
{
	/// <remarks/>
	[Serializable]
	public class NotifyDebtorOrder : EntityManagement
	{
		/// <remarks/>
		public NotifyDebtor Notify { get; set; }
	}
}
