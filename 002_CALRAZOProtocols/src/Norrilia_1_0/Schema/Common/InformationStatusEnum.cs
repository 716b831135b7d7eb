/*
 * States that negative or positive information can be in; NotSet is 0 and the rest number upward
 * in declaration order, so reordering changes their numbers.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public enum InformationStatusEnum
    {
        NotSet = 0,
        NegativeInformationAdded,
        NegativeInformationPaid,
        NegativeInformationRemoved,
        PositiveInformationAdded,
        ConditionsForPositiveInformationNotMet,
        WaitingForRegisteringPositiveInformation,
        PositiveInformationRemoved,
        NegativeInformationNotAdded,
    }
}
