/*
 * Adds per-code checks on an order. An Id is required for codes in the rule set's RequreId list.
 * Both suspension dates are validated only when ShouldCheckSuspension approves the order. Each
 * date must be yyyy-MM-dd and a real date. The start must be today or later, and the end must be
 * after today and after the start.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using FluentValidation;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Validation.Helpers;
using CALRAZO.Protocols.Dormelia_3_0.Entity;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    /// <summary>
    /// Implements the <see cref="AbstractValidator{Order}" />
    /// </summary>
    /// <seealso cref="AbstractValidator{Order}" />
    public class OrderValidator : AbstractValidator<Order>
    {
        public OrderValidator()
        {
            // The code is matched as given, not uppercased, unlike the checks in
            // OrderBaseValidator.
            this.RuleFor(o => o.Id)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .When(o => o.CodeRules != null && o.CodeRules.RequreId.Contains(o.Code));

            this.RuleFor(o => o.SuspendedFrom)
               .Cascade(CascadeMode.StopOnFirstFailure)
               .NotEmpty()
               .WithResKey("NotEmpty")
               .When(o => this.ShouldCheckSuspension(o))
               .Matches(@"^\d\d\d\d-\d\d-\d\d$")
               .WithResKey("InvalidFormat")
               .When(o => this.ShouldCheckSuspension(o))
               .Must(s => ValidationHelper.IsDate(s) && s.ToDate() >= DateTime.Today)
               .WithResKey("IncorrectSuspendFromDate")
               .When(o => this.ShouldCheckSuspension(o))
                ;

            // If SuspendedFrom is empty, malformed or not a real date, DateTime.MinValue is used
            // in its place, so only the after-today test decides. If From is tomorrow, To must be
            // at least the day after.
            this.RuleFor(o => o.SuspendedTo)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .When(o => this.ShouldCheckSuspension(o))
                .Matches(@"^\d\d\d\d-\d\d-\d\d$")
                .WithResKey("InvalidFormat")
                .When(o => this.ShouldCheckSuspension(o))
                .Must((o, s) => ValidationHelper.IsDate(s) && s.ToDate() > DateTime.Today && s.ToDate() > (string.IsNullOrEmpty(o.SuspendedFrom) || !Regex.IsMatch(o.SuspendedFrom, @"^\d\d\d\d-\d\d-\d\d$") || !ValidationHelper.IsDate(o.SuspendedFrom) ? DateTime.MinValue : o.SuspendedFrom.ToDate()))
                .WithResKey("IncorrectSuspendToDate")
                .When(o => this.ShouldCheckSuspension(o))
                ;
        }

        /// <summary>
        /// Returns false without a code or rule set. Returns true for SPC or SPO whatever the
        /// extensions. Otherwise the set must allow extension S for the code and the order's
        /// Extensions must contain S, so OBL with "US" under SubCodeRules returns true.
        /// </summary>
        public bool ShouldCheckSuspension(Order order)
        {
            if (string.IsNullOrEmpty(order.Code) || order.CodeRules == null)
                return false;

            if (order.Code.ToUpper() == "SPC" || order.Code.ToUpper() == "SPO")
                return true;

            if (string.IsNullOrEmpty(order.Extensions))
                return false;

            if (order.CodeRules.Extensions.Keys.Contains(order.Code.ToUpper()) &&
                order.CodeRules.Extensions[order.Code.ToUpper()].Contains("S") && 
                order.Extensions.Contains("S"))
                return true;

            return false;
        }
    }
}
