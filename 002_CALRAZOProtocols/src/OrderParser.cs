/*
 * Picks a parse routine by the requested entity type and applies it to one split input line,
 * passing the line number along. The constructor fills a type-to-delegate table for each instance.
 * Parse indexes that table with typeof(T), so only the entry for T is ever used.
 */
using System;
using System.Collections.Generic;
using CALRAZO.Protocols.Neal_1_0.Entity;
using CALRAZO.Protocols.Protocols;
using CALRAZO.Protocols.Lorbetec_3_0.Entity;
using CALRAZO.Protocols.Violet_1_0.Entity;
using CALRAZO.Protocols.Warren_1_0.Entity;
using Order = CALRAZO.Protocols.Neal_1_0.Entity.Order;

namespace CALRAZO.Protocols
{
	public class OrderParser<T> : IOrderParser<T> where T: class
	{
		#region Constructors

		public OrderParser()
		{
			_parsers = new Dictionary<Type, Func<string[], int, T>>()
			{
				{ typeof(Lorbetec_3_0.Entity.InputOrder), (x, y) => Lorbetec_3_0.Entity.InputOrder.Parse(x, y) as T },
				{ typeof(Lorbetec_3_0.Entity.OutputOrder), (x, y) => Lorbetec_3_0.Entity.OutputOrder.Parse(x, y) as T },
				{ typeof(InputMonitoring), (x, y) => InputMonitoring.Parse(x, y) as T },
				{ typeof(OutputMonitoring), (x, y) => OutputMonitoring.Parse(x, y) as T },
				{ typeof(Order), (x, y) => Order.Parse(x, y) as T },
				{ typeof(Neal_1_0.Entity.InputOrder), (x, y) => Order.Parse(x, y) as T },
				{ typeof(WaitingRoomCase), (x, y) => InputWaitingRoomCase.Parse(x, y) as T }
			};
		}

		#endregion
		#region Methods

		public T Parse(string[] line, int actualLineNumber)
		{
			// A T that is not in the table throws KeyNotFoundException. Every delegate casts with
			// as, so a parse result that is not assignable to T comes back as null.
			return _parsers[typeof(T)](line, actualLineNumber);
		}

		#endregion
		#region Fields

		private Dictionary<Type, Func<string[], int, T>> _parsers;

		#endregion
	}
}
