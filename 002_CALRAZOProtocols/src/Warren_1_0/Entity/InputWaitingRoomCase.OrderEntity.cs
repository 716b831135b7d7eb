using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
  /// <summary>
  /// The order entity of the cases read together is their first case, as each case is one line.
  /// </summary>
  public partial class InputWaitingRoomCase
  {
    public WaitingRoomCase GetOrderEntity() => Cases[0];

    public int GetNumberLine() => Cases[0].LineNumber;

    public Dictionary<Expression<Func<WaitingRoomCase, object>>, int> CreateColumnToPropertyMap() => WaitingRoomCase.ColumnToPropertyMap;

    public int GetHashCodeForUniqueProperties() => GetHashCode();
  }
}
