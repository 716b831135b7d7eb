/*
 * Fixed string keys naming two custom case properties; each constant's value equals its own name.
 */
namespace CALRAZO.Entity.Consts
{
    public static class WaitingRoomCaseCustomProperties
    {
        public const string DebtorNumber = "DebtorNumber";
        public const string DebtDateDeliveredByClient = "DebtDateDeliveredByClient";
    }
}
