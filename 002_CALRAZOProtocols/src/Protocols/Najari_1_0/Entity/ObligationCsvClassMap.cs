/*
 * CsvHelper map that binds the Najari obligation properties to columns by position, not by header
 * name.
 */
using CsvHelper.Configuration;
using CALRAZO.Protocols.Najari_1_0.Entity;

namespace CALRAZO.Protocols.Protocols.Najari_1_0.Entity
{
    /// <summary>
    /// Maps the columns, from the first one on, in the order of the Obligation properties.
    /// </summary>
    public class ObligationCsvClassMap : ClassMap<Obligation>
    {
        public ObligationCsvClassMap()
        {
            // Indexes are 0-based, so DocumentNumber is the first column and CallDate the
            // thirteenth; any later column is left unmapped.
            Map(p => p.DocumentNumber).Index(0);
            Map(p => p.ClientNumber).Index(1);
            Map(p => p.Nip).Index(2);
            Map(p => p.Name).Index(3);
            Map(p => p.AddressCode).Index(4);
            Map(p => p.AddressCity).Index(5);
            Map(p => p.AddressStreet).Index(6);
            Map(p => p.AddressHouseNumber).Index(7);
            Map(p => p.AddressHouseUnitNumber).Index(8);
            Map(p => p.Balance).Index(9);
            Map(p => p.Currency).Index(10);
            Map(p => p.PaymentDate).Index(11);
            Map(p => p.CallDate).Index(12);
        }
    }
}
