/*
 * Nine three-letter operation codes, which take the default values zero through eight.
 */
namespace CALRAZO.Protocols.Dormelia_2_0
{
    public enum DormeliaOperationsEnum
    {
        ADD,
        UPD,
        RMV,
        SSP,
        USP,
        ADO,
        UPO,
        RMO,
        GAC
    }
}
