/*
 * Plain holder for the postal address fields carried by each Obligation record.
 */
namespace CALRAZO.Protocols.Dorvitec_1_0.Entity
{
    public class Address
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
    }
}
