/*
 * Holds one obligation record: identifiers, a name, a postal address split into separate fields,
 * and a balance, currency and two dates. The balance and dates are nullable, so a missing value
 * stays distinct from zero or a default date.
 */
using System;

namespace CALRAZO.Protocols.Najari_1_0.Entity
{
    public class Obligation
    {
        public string DocumentNumber { get; set; }
        public string ClientNumber { get; set; }
        public string Nip { get; set; }
        public string Name { get; set; }
        public string AddressCode { get; set; }
        public string AddressCity { get; set; }
        public string AddressStreet { get; set; }
        public string AddressHouseNumber { get; set; }
        public string AddressHouseUnitNumber { get; set; }
        public decimal? Balance { get; set; }
        public string Currency { get; set; }
        public DateTime? PaymentDate { get; set; }
        public DateTime? CallDate { get; set; }
    }
}
