/*
 * Debtor kinds: NotSet is zero and the others are distinct powers of two.
 */
namespace CALRAZO.Protocols.Common
{
    public enum DebtorType
    {
        NotSet = 0,
        LegalPerson = 1 * 0x1,
        Consumer = 1 * 0x2,
        Entrepreneur = 1 * 0x4
    }
}
