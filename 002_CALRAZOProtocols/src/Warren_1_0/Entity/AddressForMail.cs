/*
 * Maps the four lines of a mail address to CSV columns 22 to 25, and reads or writes them through
 * EntityHelpers using one static map that all instances share.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols.Warren_1_0.Entity;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
	public class AddressForMail : AddressBase, IBaseDataType
	{
		/// <summary>
		/// Keyed by property selector and valued by column index; it is built once, in the static
		/// constructor.
		/// </summary>
		public static Dictionary<Expression<Func<AddressForMail, object>>, int> ColumnToPropertyMap { get; private set; }

		static AddressForMail()
		{
			ColumnToPropertyMap = new Dictionary<Expression<Func<AddressForMail, object>>, int>
			{
				{p => p.Line1, 22},
				{p => p.Line2, 23},
				{p => p.Line3, 24},
				{p => p.Line4, 25},
			};
		}

		public void ParseLines(string[] columnValues)
		{
			EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
		}

		public IDictionary<int, string> ToStringCollection()
		{
			return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
		}

		/// <summary>
		/// Returns the shared static map itself rather than a new one, so any change made to it
		/// affects every instance.
		/// </summary>
		public Dictionary<Expression<Func<AddressForMail, object>>, int> CreateColumnToPropertyMap()
		{
			return ColumnToPropertyMap;
		}
	}
}
