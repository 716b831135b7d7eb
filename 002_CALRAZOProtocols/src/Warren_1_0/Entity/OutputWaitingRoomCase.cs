using CALRAZO.Protocols.Protocols;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
  /// <summary>
  /// Represents a business one-line entity: waiting room case.
  /// </summary>
  public partial class OutputWaitingRoomCase : IOrderLine
  {
    /// <summary>
    /// Holds several cases in one output order; each case writes its own line.
    /// </summary>
    public WaitingRoomCase[] Cases;
  }
}
