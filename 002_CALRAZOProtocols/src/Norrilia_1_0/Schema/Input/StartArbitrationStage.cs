/*
 * Carries only a userID attribute; the element's name identifies the action.
 */
namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.SerializableAttribute()]
    public class StartArbitrationStage
    {
        [System.Xml.Serialization.XmlAttribute("userID")]
        public string UserId { get; set; }

        public StartArbitrationStage() { }
    }
}
