/*
 * Checks the fields every input order needs: Id, Code, SubjectType and DataType must be non-empty
 * and length-bounded, and the three codes must be in their code lists. Each rule stops at its
 * first failure, so a blank field reports only NotEmpty.
 */
using FluentValidation;
using CALRAZO.Protocols.Kip_1_0.Entity;

namespace CALRAZO.Protocols.Kip_1_0.Validation
{
    public class OrderBaseValidator : AbstractValidator<InputOrder>
    {
        public OrderBaseValidator()
        {
            RuleFor(o => o.Id).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty")
                          .Must(i => i.Length <= 32).WithResKey("InvalidLength");
            // A one-character code such as "1" fails with InvalidLength; a two-character code
            // passes the length check and then fails with InvalidCode unless OperationCode.Codes
            // contains it.
            RuleFor(o => o.Code).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty")
                           .Must(c => c.Length >= 2 && c.Length <= 3).WithResKey("InvalidLength")
                           .Must(c => OperationCode.Codes.Contains(c)).WithResKey("InvalidCode");
            RuleFor(o => o.SubjectType).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty")
                           .Must(c => c.Length >= 2 && c.Length <= 3).WithResKey("InvalidLength")
                           .Must(c => SubjectTypeCode.Codes.Contains(c)).WithResKey("InvalidSubjectType");
            RuleFor(o => o.DataType).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty")
                           .Must(c => c.Length >= 2 && c.Length <= 3).WithResKey("InvalidLength")
                           .Must(c => DataTypeCode.Codes.Contains(c)).WithResKey("InvalidDataType");
        }
    }
}
