/*
 * Document number kinds for non-consumers: unset, other, or tax identifier.
 */
namespace CALRAZO.Entity
{
    public enum NonConsumerDocumentNumberType
    {
        NotSet = 0,
        Other = 1,
        TaxId = 2
    }
}
