using FluentValidation;
using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Input
{
	/// <remarks/>
	[Serializable]
	public class GetDisclosureReport
	{
		/// <remarks/>
		public string Number { get; set; }
	}
}
