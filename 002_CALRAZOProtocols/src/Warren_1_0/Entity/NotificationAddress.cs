using FluentValidation;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols.Warren_1_0.Entity;
using CALRAZO.Validators;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
  /// <summary>
  /// Represents a business one-line entity: notification address.
  /// </summary>
  public class NotificationAddress : AddressBase, IBaseDataType
  {
    /// <summary>
    /// Gets the column to property map.
    /// </summary>
    /// <value>
    /// The column to property map.
    /// </value>
    public static Dictionary<Expression<Func<NotificationAddress, object>>, int> ColumnToPropertyMap { get; private set; }

    static NotificationAddress()
    {
      // Indexes must not overlap other entities' maps, because WaitingRoomCase.CreateLine merges
      // all maps into one dictionary keyed by column.
      var d = new Dictionary<Expression<Func<NotificationAddress, object>>, int>();

      // Notification address occupies columns 48 to 51, one column per address line.
      d.Add(p => p.Line1, 48);
      d.Add(p => p.Line2, 49);
      d.Add(p => p.Line3, 50);
      d.Add(p => p.Line4, 51);

      ColumnToPropertyMap = d;
    }

    /// <summary>
    /// Parses the lines of file and sets the values of class.
    /// </summary>
    /// <param name="columnValues">The column-values tuple.</param>
    public void ParseLines(string[] columnValues)
    {
      EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
    }

    /// <summary>
    /// Converts properties values to strings. 
    /// </summary>
    /// <returns>The tuple column-values.</returns>
    public IDictionary<int, string> ToStringCollection() => EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);

    /// <summary>
    /// Returns the shared static map rather than a new one, so changes to it affect every instance.
    /// </summary>
    public Dictionary<Expression<Func<NotificationAddress, object>>, int> CreateColumnToPropertyMap() => ColumnToPropertyMap;
  }
}
