using System;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
  public partial class OutputWaitingRoomCase
  {
    /// <summary>
    /// Each case writes its own line (Protocol.SerializeOutput), so the cases together have none.
    /// </summary>
    public string[] CreateLine()
    {
      throw new NotSupportedException();
    }
  }
}
