/*
 * Checks only a WaitingRoomCase's operation code. The code must be non-empty and then appear in
 * WaitingRoomCaseOperationCode.Codes, and an empty code reports only MissingCode.
 */
using System;
using FluentValidation;
using FluentValidation.Results;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Warren_1_0.Entity.Validation
{
    public class WaitingRoomCaseValidatorBase : AbstractValidator<WaitingRoomCase>
	{
		public WaitingRoomCaseValidatorBase()
		{
			RuleFor(o => o.Code)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.NotEmpty()
				.WithResKey("MissingCode")
				.Must(x => WaitingRoomCaseOperationCode.Codes.Contains(x))
				.WithResKey("InvalidCode");
		}
	}
}
