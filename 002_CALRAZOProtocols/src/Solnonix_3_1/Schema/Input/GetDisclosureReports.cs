using FluentValidation;
using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Input
{
	/// <remarks/>
	[Serializable]
	public class GetDisclosureReports
	{
		/// <remarks/>
		public DateTime DateFrom { get; set; }

		/// <remarks/>
		public DateTime DateTo { get; set; }
	}
}
