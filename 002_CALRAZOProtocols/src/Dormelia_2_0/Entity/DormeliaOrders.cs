/*
 * Plain holder for two strings, Data and ConvertedData, with no behavior.
 */
namespace CALRAZO.Protocols.Dormelia_2_0.Entity
{
    public class DormeliaOrders
    {
        public string Data { get; set; }
        public string ConvertedData { get; set; }
    }
}
