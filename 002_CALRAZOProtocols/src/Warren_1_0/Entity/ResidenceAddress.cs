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
  /// Represents a business one-line entity: residence address.
  /// </summary>
  public class ResidenceAddress : AddressBase, IBaseDataType
  {
    /// <summary>
    /// Gets the column to property map.
    /// </summary>
    /// <value>
    /// The column to property map.
    /// </value>
    public static Dictionary<Expression<Func<ResidenceAddress, object>>, int> ColumnToPropertyMap { get; private set; }

    static ResidenceAddress()
    {
      // Indexes must stay unique across the whole record, because the merge in
      // WaitingRoomCase.CreateLine keys on column index.
      var d = new Dictionary<Expression<Func<ResidenceAddress, object>>, int>();

      // Residence address occupies columns 18 to 21, between the seat address (14 to 17) and later
      // debtor columns.
      d.Add(p => p.Line1, 18);
      d.Add(p => p.Line2, 19);
      d.Add(p => p.Line3, 20);
      d.Add(p => p.Line4, 21);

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
    public Dictionary<Expression<Func<ResidenceAddress, object>>, int> CreateColumnToPropertyMap() => ColumnToPropertyMap;
  }
}
