using System;

namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity.NegativeInformation
{
    /// <summary>
    /// The debtor of a case, a LegalPerson or a Consumer; Birthday is the default date when not
    /// given.
    /// </summary>
    public abstract class Debtor
    {
        public string Name { get; set; }

        public string Nip { get; set; }

        public string Regon { get; set; }

        public string Selvimex { get; set; }

        public string RegistrationNumber { get; set; }

        public string RegistryName { get; set; }

        public Address SeatAddress { get; set; }

        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Surname { get; set; }

        public string Citizenship { get; set; }

        public Address Address { get; set; }

        public DateTime Birthday { get; set; }

        public string Pesel { get; set; }

        public string DocumentType { get; set; }

        public string DocumentSeries { get; set; }

        public string DocumentNumber { get; set; }
    }
}
