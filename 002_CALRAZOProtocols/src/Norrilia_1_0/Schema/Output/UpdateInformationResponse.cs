/*
 * XML shape of an update result: the shared response fields plus exactly one of nine echoed update
 * elements.
 */
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Output
{
    [System.Serializable()]
    public class UpdateInformationResponse : SimpleResponseInformation
    {
        /// <summary>
        /// The element name is picked from Item's runtime type, one name per type, so Item must
        /// hold one of these nine response classes.
        /// </summary>
        [XmlElement("PartialPayment", typeof(ResponsePartialPayment))]
        [XmlElement("FullPayment", typeof(ResponseFullPayment))]
        [XmlElement("HoldObligation", typeof(ResponseHoldObligation))]
        [XmlElement("UnholdObligation", typeof(ResponseUnholdObligation))]
        [XmlElement("UpdateObligation", typeof(ResponseUpdateObligation))]
        [XmlElement("UpdateNegativeInformation", typeof(ResponseUpdateNegativeInformation))]
        [XmlElement("UpdatePositiveInformation", typeof(ResponseUpdatePositiveInformation))]
        [XmlElement("StartArbitrationStage", typeof(ResponseStartArbitrationStage))]
        [XmlElement("UpdateTransferToArbitrationStageMethod", typeof(ResponseUpdateTransferToArbitrationStageMethod))]
        public object Item { get; set; }
    }
}
