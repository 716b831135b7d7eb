/*
 * Holds the identity number type code used for tax identifiers.
 */
namespace CALRAZO.Protocols.Neal_1_0.Entity
{
   public class IdentityNumberType
    {
        public const string TaxId = "TAXID";
    }
}
