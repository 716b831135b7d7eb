/*
 * Codes start at 1, so default zero matches no command.
 */
namespace CALRAZO.Protocols.Protocols.Warren_1_0.Entity
{
    public enum WarrenCommandCodeEnum
    {
        AddWaitingRoomCase = 1,
        AddExecutiveWaitingRoomCase = 2,
        GetNotificationProcessingResult = 3,
    }
}
