/*
 * Assigns each column a fixed integer, OPERATION_TYPE = 0 through ERROR = 12, so (int) casts stay
 * the same even if members are reordered.
 */
namespace CALRAZO.Protocols.Lorbetec_1_0
{
    internal enum ColumnsEnum
    {
        OPERATION_TYPE = 0,
        INFORMATION_TYPE = 1,
        NIP = 2,
        PESEL = 3,
        AUTHORIZATION_DATE = 4,
        ACTAUTHORIZATION_DATE = 5,
        INFORMATION_COUNT = 6,
        OBLIGATION_COUNT = 7,
        CREDITOR_COUNT = 8,
        DEBTOR_COUNT = 9,
        TOTAL_ARREARS = 10,
        RESULT = 11,
        ERROR = 12
    }
}
