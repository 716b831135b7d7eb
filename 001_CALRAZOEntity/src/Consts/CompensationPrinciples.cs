/*
 * Returns the compensation values as constants: a cost amount, the currency it is stated in, and a
 * minimum obligation date.
 */
using System;

namespace CALRAZO.Entity.Consts
{
    public static class CompensationPrinciples
    {
        public static decimal Cost
        {
            get { return 40.0m; }
        }

        public static Currency Currency
        {
            get { return Currency.EUR; }
        }

        public static DateTime ObligationMinDate
        {
            get { return new DateTime(2013, 04, 27); }
        }
    }
}
