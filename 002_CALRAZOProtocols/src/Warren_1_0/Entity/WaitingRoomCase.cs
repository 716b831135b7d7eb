/*
 * Models one waiting-room case as a flat row of columns. The case's own fields sit at fixed
 * indexes, and Debtor, Obligation and NotificationData parse their own columns from the same
 * array. ParseLines must run first to create those three parts. CreateLine merges all four column
 * maps back into one array ordered by index. WaitingRoomCaseOperationCode lists the operation code
 * strings.
 */
using FluentValidation;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;
using CALRAZO.Protocols.Protocols.Warren_1_0.Entity;
using CALRAZO.Protocols.Validation;
using CALRAZO.Validators;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
  /// <summary>
  /// Represents a business one-line entity: waiting room case.
  /// </summary>
  public partial class WaitingRoomCase : IBaseDataType, IOrderEntity<WaitingRoomCase>, IOrderLine
  {
    /// <summary>
    /// Gets the column to property map.
    /// </summary>
    /// <value>
    /// The column to property map.
    /// </value>
    public static Dictionary<Expression<Func<WaitingRoomCase, object>>, int> ColumnToPropertyMap { get; private set; }

    static WaitingRoomCase()
    {
      var d = new Dictionary<Expression<Func<WaitingRoomCase, object>>, int>();

      // These indexes must not collide with those of Debtor, Obligation or NotificationData, or
      // CreateLine's ToDictionary throws on the duplicate key. Index 31 fills the gap in
      // Obligation's 26–39 range.
      d.Add(p => p.Code, 1);
      d.Add(p => p.Extensions, 2);
      d.Add(p => p.Status, 3);
      d.Add(p => p.Error, 4);
      d.Add(p => p.ErrorCode, 5);
      d.Add(p => p.UserCaseId, 6);
      d.Add(p => p.DebtDateDeliveredByClient, 31);
      d.Add(p => p.SendDate, 52);
      d.Add(p => p.Rcode, 53);

      ColumnToPropertyMap = d;
    }

    public string Code { get; set; }

    public string Extensions { get; set; }

    public string Status { get; set; }

    public string Error { get; set; }

    public string ErrorCode { get; set; }

    public string UserCaseId { get; set; }

    public Debtor Debtor { get; set; }

    public Obligation Obligation { get; set; }

    public NotificationData NotificationData { get; set; }

    public string DebtDateDeliveredByClient { get; set; }

    /// <summary>
    /// LineNumber and Line are not in the column map. They are set after parsing, and GetNumberLine
    /// returns LineNumber.
    /// </summary>
    public int LineNumber { get; set; }

    public string[] Line { get; set; }

    public string SendDate { get; set; }

    public string Rcode { get; set; }

    /// <summary>
    /// Parses the lines of file and sets the values of class.
    /// </summary>
    /// <param name="columnValues">The column-values tuple.</param>
    public void ParseLines(string[] columnValues)
    {
      // Code has to be filled before the Obligation below, because its executive flag is computed
      // from Code.
      EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);

      Debtor = new Debtor();
      Debtor.ParseLines(columnValues);

      // Only operation code AddExecutiveWaitingRoomCase marks the obligation as executive;
      // a null Code or one that matches no enum name or value leaves it non-executive.
      Obligation = new Obligation(Enum.TryParse(Code, out WarrenCommandCodeEnum operationCode) && operationCode == WarrenCommandCodeEnum.AddExecutiveWaitingRoomCase);
      Obligation.ParseLines(columnValues);

      NotificationData = new NotificationData();
      NotificationData.ParseLines(columnValues);
    }

    /// <summary>
    /// Converts properties values to strings. 
    /// </summary>
    /// <returns>The tuple column-values.</returns>
    public IDictionary<int, string> ToStringCollection() => EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);

    public WaitingRoomCase GetOrderEntity() => this;

    public int GetNumberLine() => LineNumber;

    public Dictionary<Expression<Func<WaitingRoomCase, object>>, int> CreateColumnToPropertyMap() => ColumnToPropertyMap;

    /// <summary>
    /// A missing part is replaced by a fresh instance so that its ToStringCollection output still
    /// joins the row.
    /// </summary>
    public string[] CreateLine()
    {
      var caseValues = EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
      var debtorValues = (Debtor ?? new Debtor()).ToStringCollection();
      var obligationValues = (Obligation ?? new Obligation(false)).ToStringCollection();
      var notificationValues = (NotificationData ?? new NotificationData()).ToStringCollection();

      // After sorting by key, the values are laid out by column index. Any index that no part
      // supplies is skipped, which shifts the later values left.
      return caseValues
        .Concat(debtorValues)
        .Concat(obligationValues)
        .Concat(notificationValues)
        .ToDictionary(k => k.Key, v => v.Value)
        .OrderBy(o => o.Key)
        .Select(o => o.Value)
        .ToArray();
    }

    /// <summary>
    /// Enum.Parse throws when Code is null or matches no enum name or value, unlike the TryParse in
    /// ParseLines.
    /// </summary>
    public WarrenCommandCodeEnum GetOperationCode() => (WarrenCommandCodeEnum)Enum.Parse(typeof(WarrenCommandCodeEnum), Code);
  }

  /// <summary>
  /// Codes holds the three operation code strings "1", "2" and "3" in that order.
  /// </summary>
  public class WaitingRoomCaseOperationCode
  {
    public const string AddWaitingRoomCase = "1";
    public const string AddExecutiveWaitingRoomCase = "2";
    public const string GetNotificationProcessingResult = "3";

    static WaitingRoomCaseOperationCode()
    {
      Codes = new[] { WaitingRoomCaseOperationCode.AddWaitingRoomCase, WaitingRoomCaseOperationCode.AddExecutiveWaitingRoomCase, WaitingRoomCaseOperationCode.GetNotificationProcessingResult };
    }

    public static IList<string> Codes { get; set; }
  }
}
