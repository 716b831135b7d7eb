/*
 * Sets, for the user in the userID attribute, how transfer to the arbitration stage is triggered
 * and a number of hold days, all three as attributes.
 */
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [SerializableAttribute()]
    public class UpdateTransferToArbitrationStageMethod
    {
        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }

        [System.Xml.Serialization.XmlAttribute("transferToArbitrationStageMethod")]
        public ActionTrigerEnum TransferToArbitrationStageMethod { get; set; }

        /// <summary>
        /// An int without DefaultValue, so it is always written, zero included.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute("holdDaysBeforeAutomaticTransfer")]
        public Int32 HoldDaysBeforeAutomaticTransfer { get; set; }

        public UpdateTransferToArbitrationStageMethod() { }
    }
}
