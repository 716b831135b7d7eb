/*
 * A code and message pair that SolnonixXml reads from a Fail node.
 */
namespace CALRAZO.Protocols
{
    public class OperationError
    {
        public string Code { get; set; }
        public string Message { get; set; }
    }

}
