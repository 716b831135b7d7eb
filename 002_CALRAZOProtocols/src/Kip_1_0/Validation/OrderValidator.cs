/*
 * Applies rules that depend on the order's Code. Codes "01" and "02" need a known subject type,
 * "01" also needs a provider reservation code, and "03" needs a suspension window and a suspension
 * flag. The subject and data payload objects are passed to their own validators when SubjectType
 * is "01" or DataType is "02".
 */
using FluentValidation;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Kip_1_0.Entity;
using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;
using CALRAZO.Protocols.Validation.Helpers;
using System;
using System.Text.RegularExpressions;

namespace CALRAZO.Protocols.Kip_1_0.Validation
{
    public class OrderValidator : AbstractValidator<InputOrder>
    {
        public OrderValidator()
        {
            // Code is compared as it stands here, while the "03" rules upper-case it first, so a
            // null Code skips every one of these rules.
            RuleFor(o => o.SubjectType).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty").When(o => o.Code == "01" || o.Code == "02")
                                       .Must(c => SubjectTypeCode.Codes.Contains(c)).WithResKey("InvalidSubjectType").When(o => o.Code == "01" || o.Code == "02");
            RuleFor(o => o.ShowProvider).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty").When(o => o.Code == "01")
                                        .Must(c => ProviderReservationCode.Codes.Contains(c)).WithResKey("InvalidProviderReservationCode").When(o => o.Code == "01");
            // The IsDate check keeps ToDate away from strings that match the pattern but are not
            // real dates, such as "0000-99-99". A real date must also be today or later.
            RuleFor(o => o.SuspendedFrom).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty").When(o => o.Code?.ToUpper() == "03")
                                         .Matches(@"^\d\d\d\d-\d\d-\d\d$").WithResKey("InvalidFormat").When(o => o.Code?.ToUpper() == "03")
                                         .Must(s => ValidationHelper.IsDate(s) && s.ToDate() >= DateTime.Today).WithResKey("IncorrectSuspendFromDate").When(o => o.Code?.ToUpper() == "03");
            // SuspendedTo must be after today and after SuspendedFrom. When SuspendedFrom is
            // empty, badly formed or not a real date, the comparison falls back to
            // DateTime.MinValue, so only the after-today test applies and SuspendedFrom's own rule
            // reports the problem.
            RuleFor(o => o.SuspendedTo).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty").When(o => o.Code?.ToUpper() == "03")
                                         .Matches(@"^\d\d\d\d-\d\d-\d\d$").WithResKey("InvalidFormat").When(o => o.Code?.ToUpper() == "03")
                                         .Must((o, s) => ValidationHelper.IsDate(s) && s.ToDate() > DateTime.Today && s.ToDate() > (string.IsNullOrEmpty(o.SuspendedFrom) || !Regex.IsMatch(o.SuspendedFrom, @"^\d\d\d\d-\d\d-\d\d$") || !ValidationHelper.IsDate(o.SuspendedFrom) ? DateTime.MinValue : o.SuspendedFrom.ToDate()))
                                         .WithResKey("IncorrectSuspendToDate").When(o => o.Code?.ToUpper() == "03");
            RuleFor(o => o.SuspensionFlag).Cascade(CascadeMode.StopOnFirstFailure).NotEmpty().WithResKey("NotEmpty").When(o => o.Code?.ToUpper() == "03")
                                         .Must(s => SuspensionCode.Codes.Contains(s)).WithResKey("InvalidSuspensionCode").When(o => o.Code?.ToUpper() == "03");

            // The as-cast gives null when SubjectTypeObject is some other type, and NotNull then
            // reports it under the name ConsumerDataType.
            RuleFor(o => o.SubjectTypeObject as ConsumerDataType).SetValidator(new ConsumerDataTypeValidator()).WithName("ConsumerDataType").NotNull().When(o => o.SubjectType == "01");
            // Same pattern for DataType "02", checking DataTypeObject as an ObligationDataType.
            RuleFor(o => o.DataTypeObject as ObligationDataType).SetValidator(new ObligationDataTypeValidator()).WithName("ObligationDataType").NotNull().When(o => o.DataType == "02");
        }
    }
}
