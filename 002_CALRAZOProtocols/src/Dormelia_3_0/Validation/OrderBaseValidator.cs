/*
 * Checks an order's Code, DataType and Extensions against the rule set held in its CodeRules
 * property. Code must be non-empty, exactly three characters, and listed in that set once
 * uppercased. DataType and Extensions are checked only when the set has an entry keyed by the
 * uppercased code.
 */
using System;
using System.Linq;
using FluentValidation;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Resource;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Helpers;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    /// <summary>
    /// Implements the <see cref="AbstractValidator{Order}" />
    /// </summary>
    /// <seealso cref="AbstractValidator{Order}" />
    public class OrderBaseValidator : AbstractValidator<Order>
    {
        public OrderBaseValidator()
        {
            // StopOnFirstFailure keeps an empty code from reaching the length check. A null rule
            // set fails as InvalidCode, and "obl" passes when "OBL" is listed.
            this.RuleFor(o => o.Code)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Must(c => c.Length == 3)
                .WithResKey("InvalidLength")
                .Must((o, c) => o.CodeRules != null && o.CodeRules.Codes.Contains(c.ToUpper()))
                .WithResKey("InvalidCode")
                ;
                
            // Every When requires a DataTypes entry for the uppercased code. With SubCodeRules,
            // OBL accepts "st" because it is uppercased to ST, while NTC rejects it.
            this.RuleFor(o => o.DataType)
                .Cascade(CascadeMode.StopOnFirstFailure)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .When(o => o.CodeRules != null && o.CodeRules.DataTypes.ContainsKey(o.Code.ToUpper()))
                .Must(c => c.Length == 2)
                .WithResKey("InvalidLength")
                .When(o => o.CodeRules != null && o.CodeRules.DataTypes.ContainsKey(o.Code.ToUpper()))
                .Must((o,dt) => o.CodeRules.DataTypes[o.Code.ToUpper()].Contains(dt.ToUpper()))
                .When(o => o.CodeRules != null && o.CodeRules.DataTypes.ContainsKey(o.Code.ToUpper()))
                .WithResKey("InvalidCode")
                ;

            // Extensions is read one character at a time, so OBL accepts "SU" but fails "SX" on
            // the X.
            this.RuleFor(o => o.Extensions)
                .Must((o, c) => o.Extensions.All(e => o.CodeRules.Extensions[o.Code.ToUpper()].Contains(e.ToString().ToUpper())))
                .When(o => o.Extensions != null && o.CodeRules != null && o.CodeRules.Extensions.ContainsKey(o.Code.ToUpper()))
                .WithResKey("InvalidCode")
                ;
        }
    }
}
