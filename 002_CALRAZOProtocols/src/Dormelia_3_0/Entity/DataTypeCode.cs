/*
 * Holds two-letter codes for three subject kinds (consumer, legal person, entrepreneur), three
 * obligation kinds and two letter kinds, as string constants compared by value.
 */
namespace CALRAZO.Protocols.Dormelia_3_0.Entity
{
    public static class DataTypeCode
    {
        public const string Consumer = "CM";
        public const string LegalPerson = "LP";
        public const string Entrepreneur = "EN";
        public const string NormalObligation = "ST";
        public const string AlimonyObligation = "AL";
        public const string ExecutiveObligation = "EX";
        public const string NormalLetter = "NR";
        public const string RegisteredLetter = "RG";
    }
}
