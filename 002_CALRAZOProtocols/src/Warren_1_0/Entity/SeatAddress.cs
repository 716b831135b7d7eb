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
  /// Represents a business one-line entity: seat address.
  /// </summary>
  public class SeatAddress : AddressBase, IBaseDataType
  {
    /// <summary>
    /// Gets the column to property map.
    /// </summary>
    /// <value>
    /// The column to property map.
    /// </value>
    public static Dictionary<Expression<Func<SeatAddress, object>>, int> ColumnToPropertyMap { get; private set; }

    static SeatAddress()
    {
      // Overlapping these indexes with any other entity makes WaitingRoomCase.CreateLine throw on
      // a duplicate key.
      var d = new Dictionary<Expression<Func<SeatAddress, object>>, int>();

      // Seat address occupies columns 14 to 17; the residence address follows directly at 18.
      d.Add(p => p.Line1, 14);
      d.Add(p => p.Line2, 15);
      d.Add(p => p.Line3, 16);
      d.Add(p => p.Line4, 17);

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
    /// Returns the shared static map instance, not a copy.
    /// </summary>
    public Dictionary<Expression<Func<SeatAddress, object>>, int> CreateColumnToPropertyMap() => ColumnToPropertyMap;
  }
}
