/*
 * One parsed operation: its type, an ID, a readable description and an optional error, as
 * SolnonixXml fills them.
 */
namespace CALRAZO.Protocols
{
    public class OperationInfo
    {
        public OperationTypeEnum OperationType { get; set; }
        public string OperationTypeString { get; set; }
        public string Description { get; set; }
        public string Id { get; set; }
        public OperationError Error { get; set; }
    }

}
