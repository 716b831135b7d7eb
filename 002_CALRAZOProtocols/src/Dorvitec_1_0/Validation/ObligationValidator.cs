/*
 * Declares FluentValidation rules for a mapped Obligation: required fields, maximum lengths,
 * character patterns, allowed numeric codes for the three type fields, and the nested Address
 * checked by AddressValidator. Each rule attaches an error key through WithResKey, either a
 * literal such as "NotEmpty" or a ValidationErrors resource entry. Properties with two RuleFor
 * calls, such as Currency and Pesel, get independent rules, so one value can produce both a length
 * error and a format error.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using CALRAZO.Protocols.Dorvitec_1_0.Entity;
using CALRAZO.Protocols.Validation;
using CALRAZO.Protocols.Protocols.Dorvitec._1._0.Resources;

namespace CALRAZO.Protocols.Dorvitec_1_0.Validation
{
    public class ObligationValidator : AbstractValidator<Obligation>
    {
        /// <summary>
        /// Allowed codes for ObjectionOfLimitationType; the Must helpers below test membership with
        /// List.Contains.
        /// </summary>
        private static readonly List<int> ObjectionOfLimitationValidTypes = 
            new List<int>(new[] {1, 2, 3});

        private static readonly List<int> ObjectionOfChallangingValidTypes =
            new List<int>(new[] { 1, 2, 3 });

        private static readonly List<int> ProceedingsValidTypes =
            new List<int>(new[] { 1, 2, 3, 4, 5, 6});

        public ObligationValidator()
        {
            RuleFor(p => p.CallSent)
                .NotEmpty()
                .WithResKey("NotEmpty");

            RuleFor(p => p.PaymentDate)
                .NotEmpty()
                .WithResKey("NotEmpty");

            RuleFor(p => p.Citizenship)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Length(0, 64)
                .WithResKey("InvalidLength");

            // Amount is a non-nullable decimal, so NotEmpty rejects exactly zero here; a negative
            // amount passes.
            RuleFor(p => p.Amount)
                .NotEmpty()
                .WithResKey("NotEmpty");

            RuleFor(p => p.Currency)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Length(0, 3)
                .WithResKey("InvalidLength");

            // Requires exactly three ASCII letters in either case, so "PL" or "PL1" fails here
            // even though both satisfy the length rule above.
            RuleFor(p => p.Currency)
                .Matches("^[A-Za-z]{3}$")
                .WithResKey("InvalidFormat");

            RuleFor(p => p.DocumentNumber)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Length(0, 32)
                .WithResKey("InvalidLength");

            RuleFor(p => p.DocumentType)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Length(0, 64)
                .WithResKey("InvalidLength");

            RuleFor(p => p.FirstName)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Length(0, 32)
                .WithResKey("InvalidLength");

            RuleFor(p => p.Id)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Length(0, 128)
                .WithResKey("InvalidLength");

            // A PESEL must be 11 or 12 characters long; a 10-character value fails with
            // InvalidLength.
            RuleFor(p => p.Pesel)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Length(11, 12)
                .WithResKey("InvalidLength");

            // Digits only; "1234567890A" passes the length rule with 11 characters but fails here.
            RuleFor(p => p.Pesel)
                .Matches("^[0-9]*$")
                .WithResKey("InvalidFormat");

            RuleFor(p => p.Surname)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Length(0, 64)
                .WithResKey("InvalidLength");

            RuleFor(p => p.Title)
                .NotEmpty()
                .WithResKey("NotEmpty")
                .Length(0, 128)
                .WithResKey("InvalidLength");

            // ProceedingType is optional: null passes, and any value outside 1–6, including 0,
            // fails.
            RuleFor(p => p.ProceedingType)
                .Must(BeNullOrOneOfProceedingTypes)
                .WithResKey(ValidationErrors.InvalidEnumValue);

            // For an int?, NotEmpty fails on both null and 0, so this rule makes the field
            // required even though the Must helper below accepts null.
            RuleFor(p => p.ObjectionOfLimitationType)
                .NotEmpty()
                .WithResKey("NotEmpty");

            RuleFor(p => p.ObjectionOfLimitationType)
                .Must(BeOneOfObjectionOfLimitationTypes)
                .WithResKey(ValidationErrors.InvalidEnumValue);

            RuleFor(p => p.ObjectionOfChallengingType)
                .NotEmpty()
                .WithResKey("NotEmpty");

            RuleFor(p => p.ObjectionOfChallengingType)
                .Must(BeOneOfObjectionOfChallangingTypes)
                .WithResKey(ValidationErrors.InvalidEnumValue);

            RuleFor(p => p.Address)
                .SetValidator(new AddressValidator());
        }

        /// <summary>
        /// Returns true for null, leaving absence to the NotEmpty rule; otherwise checks the value
        /// against the codes 1–3.
        /// </summary>
        private bool BeOneOfObjectionOfLimitationTypes(int? objection)
        {
            return !objection.HasValue || ObjectionOfLimitationValidTypes.Contains(objection.Value);
        }

        private bool BeOneOfObjectionOfChallangingTypes(int? objection)
        {
            return !objection.HasValue || ObjectionOfChallangingValidTypes.Contains(objection.Value);
        }

        /// <summary>
        /// The same null-accepting membership check, against the proceeding codes 1–6.
        /// </summary>
        private bool BeNullOrOneOfProceedingTypes(int? proceeding)
        {
            return !proceeding.HasValue || ProceedingsValidTypes.Contains(proceeding.Value);
        }
    }
}
