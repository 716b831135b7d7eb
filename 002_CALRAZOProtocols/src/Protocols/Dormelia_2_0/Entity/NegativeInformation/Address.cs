using System.Collections.Generic;

namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity.NegativeInformation
{
    /// <summary>
    /// An address given as free-form lines or as its named parts.
    /// </summary>
    public class Address
    {
        public IList<string> Lines { get; set; }

        public string StreetPrefix { get; set; }

        public string Street { get; set; }

        public string StreetPostfix { get; set; }

        public string Building { get; set; }

        public string Flat { get; set; }

        public string City { get; set; }

        public string ZipCode { get; set; }

        public string Post { get; set; }

        public string Country { get; set; }
    }
}
