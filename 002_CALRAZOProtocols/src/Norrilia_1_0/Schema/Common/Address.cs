/*
 * Holds a postal address as plain child elements named after each property; XmlSerializer leaves
 * out any element whose string is null.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class Address
    {
        public string Street { get; set; }
        public string Building { get; set; }
        public string Flat { get; set; }
        public string City { get; set; }
        public string ZipCode { get; set; }
        public string Post { get; set; }
        public string CountryCode { get; set; }
    }
}
