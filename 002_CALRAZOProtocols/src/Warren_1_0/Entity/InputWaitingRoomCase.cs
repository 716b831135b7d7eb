/*
 * Builds a WaitingRoomCase from one split input line and keeps the source line number and raw
 * columns with it.
 */
using CALRAZO.Protocols.Protocols;
using CALRAZO.Protocols.Validation;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
  /// <summary>
  /// Represents a business one-line entity: waiting room case.
  /// </summary>
  public partial class InputWaitingRoomCase : IOrderEntity<WaitingRoomCase>
  {
    public WaitingRoomCase[] Cases;

    public static WaitingRoomCase Parse(string[] line, int actualLineNumber)
    {
      var waitingRoomCase = new WaitingRoomCase();
      // ParseLines creates the Debtor, Obligation and NotificationData from these same columns.
      waitingRoomCase.ParseLines(line);
      waitingRoomCase.LineNumber = actualLineNumber;
      waitingRoomCase.Line = line;

      return waitingRoomCase;
    }
  }
}
