/*
 * Wraps the Order elements of an XML reply and derives one overall status from them.
 */
using System.Linq;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class OutputOrder
    {
        [XmlElement("Order")]
        public Order[] Orders { get; set; }

        public string Status
        {
            get
            {
                // Error if any order has the Error status, otherwise Success; an empty array
                // yields Success.
                return Orders.Any(o => o.Status == StatusCode.Error) ? StatusCode.Error : StatusCode.Success;
            }
        }
    }
}
