/*
 * Holds one string constant naming an identity number type.
 */
namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    public class ConsumerIdentityNumberType
    {
        public const string Pesel = "PESEL";
    }
}
