using System;
using System.Linq.Expressions;

namespace CALRAZO.Common.SyntaxSugar
{
	public static class Guard
	{
		/// <summary>
		/// Throws ArgumentNullException, named after the variable that the second lambda reads,
		/// when the first lambda gives null.
		/// </summary>
		public static void NotNull<T>(Func<T> value, Expression<Func<T>> name) where T : class
		{
			if (value() == null)
			{
				throw new ArgumentNullException(((MemberExpression)name.Body).Member.Name);
			}
		}
	}
}
