using FluentValidation;
using FluentValidation.Validators;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Validators;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
  /// <summary>
  /// Represents a business one-line entity: obligation.
  /// </summary>
  public class Obligation : IBaseDataType
  {
    /// <summary>
    /// Gets the column to property map.
    /// </summary>
    /// <value>
    /// The column to property map.
    /// </value>
    public static Dictionary<Expression<Func<Obligation, object>>, int> ColumnToPropertyMap { get; private set; }
    static Obligation()
    {
      // Every index must be unique across all entities of the record, or CreateLine's ToDictionary
      // throws on a duplicate key.
      var d = new Dictionary<Expression<Func<Obligation, object>>, int>();

      // Obligation columns run from 26 to 39; column 31 belongs to
      // WaitingRoomCase.DebtDateDeliveredByClient, so Debt sits at 30 and Arrears at 32.
      d.Add(p => p.Id, 26);
      d.Add(p => p.Type, 27);
      d.Add(p => p.Title, 28);
      d.Add(p => p.Currency, 29);
      d.Add(p => p.Debt, 30);
      d.Add(p => p.Arrears, 32);
      d.Add(p => p.DueDate, 33);
      // Flags and dates are kept as raw strings, so no conversion or format check happens at parse
      // time.
      d.Add(p => p.IsDisputed, 34);
      d.Add(p => p.IsStatuteBarred, 35);
      d.Add(p => p.TakenActions, 36);
      d.Add(p => p.DecidingAuthority, 37);
      d.Add(p => p.ExecutiveDecisionDate, 38);
      d.Add(p => p.ExecutiveSignature, 39);

      ColumnToPropertyMap = d;
    }

    /// <summary>
    /// IsExecutive is fixed at construction and is not read from or written to any column;
    /// WaitingRoomCase sets it from the operation code, and CreateLine passes false when the
    /// obligation is null.
    /// </summary>
    public Obligation(bool isExecutive)
    {
      IsExecutive = isExecutive;
    }

    /// <summary>
    /// Gets or sets the identifier.
    /// </summary>
    /// <value>
    /// The identifier.
    /// </value>
    public string Id { get; set; }

    /// <summary>
    /// Gets or sets the type.
    /// </summary>
    /// <value>
    /// The type.
    /// </value>
    public string Type { get; set; }

    /// <summary>
    /// Gets or sets the title.
    /// </summary>
    /// <value>
    /// The title.
    /// </value>
    public string Title { get; set; }

    /// <summary>
    /// Gets or sets the currency.
    /// </summary>
    /// <value>
    /// The currency.
    /// </value>
    public string Currency { get; set; }

    /// <summary>
    /// Gets or sets the arrears.
    /// </summary>
    /// <value>
    /// The arrears.
    /// </value>
    public string Arrears { get; set; }

    /// <summary>
    /// Gets or sets the debt.
    /// </summary>
    /// <value>
    /// The debt.
    /// </value>
    public string Debt { get; set; }

    /// <summary>
    /// Gets or sets the due date.
    /// </summary>
    /// <value>
    /// The due date.
    /// </value>
    public string DueDate { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is disputed.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is disputed; otherwise, <c>false</c>.
    /// </value>
    public string IsDisputed { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether this instance is statute barred.
    /// </summary>
    /// <value>
    ///   <c>true</c> if this instance is statute barred; otherwise, <c>false</c>.
    /// </value>
    public string IsStatuteBarred { get; set; }

    /// <summary>
    /// Gets or sets the taken actions.
    /// </summary>
    /// <value>
    /// The taken actions.
    /// </value>
    public string TakenActions { get; set; }

    /// <summary>
    /// Gets or sets the deciding authority.
    /// </summary>
    /// <value>
    /// The deciding authority.
    /// </value>
    public string DecidingAuthority { get; set; }

    /// <summary>
    /// Gets or sets the executive decision date.
    /// </summary>
    /// <value>
    /// The executive decision date.
    /// </value>
    public string ExecutiveDecisionDate { get; set; }

    /// <summary>
    /// Gets or sets the executive signature.
    /// </summary>
    /// <value>
    /// The executive signature.
    /// </value>
    public string ExecutiveSignature { get; set; }

    /// <summary>
    /// The setter is private, so IsExecutive can only change through the constructor.
    /// </summary>
    public bool IsExecutive { get; private set; }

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
    /// Returns the shared static map; mutating the result changes parsing and output for every
    /// obligation.
    /// </summary>
    public Dictionary<Expression<Func<Obligation, object>>, int> CreateColumnToPropertyMap() => ColumnToPropertyMap;
  }
}
