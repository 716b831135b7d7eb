/*
 * Checks an InputOrder batch as a whole. Orders must be a non-null, non-empty array. Every order
 * must share the first order's Code and Debtor, and no non-empty ObligationId may appear twice.
 */
using FluentValidation;
using System;
using System.Linq;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Neal_1_0.Entity.Validation
{
	public class InputOrderValidator : AbstractValidator<InputOrder>
	{
		public InputOrderValidator()
		{
			RuleFor(x => x.Orders)
				.Cascade(CascadeMode.StopOnFirstFailure)
				.NotNull()
					.WithResKey("AtLeastOneOrderMustBeProvided")
						.WithPropertyName("Code")
				.Must(o => o.Length > 0)
					.WithResKey("AtLeastOneOrderMustBeProvided")
						.WithPropertyName("Code");

			// The cascade is Continue, so code and debtor mismatches are both reported. This rule
			// and the next one run even when the first rule fails, which is why each helper guards
			// against null.
			RuleFor(x => x.Orders)
				.Cascade(CascadeMode.Continue)
					.Must(HaveSameCodes)
						.WithResKey("AllCodesShouldBeTheSame")
							.WithPropertyName("Code")
					.Must(HaveSameDebtors)
						.WithResKey("AllDebtorDataShouldBeTheSame")
							.WithPropertyName("Debtor.DebtorType");

			RuleFor(x => x.Orders)
				.Must(HaveUniqueObligationId)
				.WithResKey("DuplicatedObligationId")
				.WithPropertyName("Code");
		}

		private bool HaveSameCodes(Order[] orders)
		{
			if(orders == null || orders.Length == 1)
				return true;

			// An empty array also passes here, because Any finds no element and orders[0] is never
			// read.
			return !orders.Any(o => o.Code != orders[0].Code);
		}

		private bool HaveSameDebtors(Order[] orders)
		{
			if(orders == null || orders.Length == 1)
				return true;

			// Debtors are compared with the != operator against the first order's Debtor.
			return !orders.Any(o => o.Debtor != orders[0].Debtor);
		}

		private bool HaveUniqueObligationId(Order[] orders)
		{
			if(orders == null || orders.Length == 1)
				return true;

			// Blank ids are skipped. For example, ids "A", "", "A" leave a group for "A" with two
			// orders, so the rule fails.
			return !orders.Where(x => !string.IsNullOrEmpty(x.PObligation.ObligationId)).GroupBy(x => x.PObligation.ObligationId).Any(f => f.Count() > 1);
		}
	}
}
