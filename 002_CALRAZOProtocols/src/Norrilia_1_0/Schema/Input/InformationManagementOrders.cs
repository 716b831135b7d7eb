/*
 * Root list of orders; each InformationManagementOrder is written as a repeated Order element
 * directly inside it.
 */
namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Input
{
    [System.Serializable]
    public class InformationManagementOrders
    {
        [System.Xml.Serialization.XmlElementAttribute("Order")]
        public InformationManagementOrder[] OrderList { get; set; }

        public InformationManagementOrders()
        {
        }
    }
}
