/*
 * Defines an obligation record holding a person's identity, identity document, address and payment
 * data, plus a CsvHelper map that fills it from fixed zero-based column positions of a CSV row
 * rather than from header names. Reordering the file's columns therefore changes which value lands
 * in which property. Positions 0–2, 10 and 14 are never read. ObligationValidator checks the
 * mapped record afterwards.
 */
using System;
using CsvHelper.Configuration;
using CALRAZO.Validators;

namespace CALRAZO.Protocols.Dorvitec_1_0.Entity
{
    public class Obligation
    {
        public string Id { get; set; }

        public string FirstName { get; set; }

        public string Surname { get; set; }

        public string Citizenship { get; set; }

        public DateTime? Birthday { get; set; }

        public string Pesel { get; set; }

        public string DocumentType { get; set; }

        public string DocumentNumber { get; set; }

        public Address Address { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// Nullable, so a record can be built without this date; the validator then reports a
        /// missing PaymentDate or CallSent under "NotEmpty".
        /// </summary>
        public DateTime? PaymentDate { get; set; }

        public DateTime? CallSent { get; set; }

        public decimal Amount { get; set; }

        public string Currency { get; set; }

        public int? ProceedingType { get; set; }
        public int? ObjectionOfLimitationType { get; set; }
        public int? ObjectionOfChallengingType { get; set; }
    }

    public class ObligationCsvClassMap : ClassMap<Obligation>
    {
        public ObligationCsvClassMap()
        {
            Map(p => p.FirstName).Index(3);
            Map(p => p.Surname).Index(4);
            Map(p => p.Citizenship).Index(5);
            Map(p => p.Birthday).Index(6);
            Map(p => p.Pesel).Index(7);
            Map(p => p.DocumentType).Index(8);
            Map(p => p.DocumentNumber).Index(9);
            // Address has no single column; the converter assembles it from column 11 (street), 12
            // (city), 13 (zip code) and 15 (country).
            Map(p => p.Address)
                .ConvertUsing(row => new Address
                {
                    City = row.GetField(12),
                    Country = row.GetField(15),
                    Street = row.GetField(11),
                    ZipCode = row.GetField(13)
                });
            Map(p => p.Id).Index(16);
            Map(p => p.Title).Index(17);
            Map(p => p.PaymentDate).Index(18);
            Map(p => p.CallSent).Index(19);
            Map(p => p.Amount).Index(20);
            Map(p => p.Currency).Index(21);
            // Columns 22–24 hold the three type codes in limitation, challenging, proceeding
            // order, which differs from the order the properties are declared in.
            Map(p => p.ObjectionOfLimitationType).Index(22);
            Map(p => p.ObjectionOfChallengingType).Index(23);
            Map(p => p.ProceedingType).Index(24);
        }
    }
}
