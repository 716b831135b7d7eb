using System;

namespace CALRAZO.Entity.Helpers
{
	/// <summary>
	/// Marks a property that ObjectCompare skips.
	/// </summary>
	[AttributeUsage(AttributeTargets.Property)]
	public class NonComparedAttribute : Attribute
	{
	}
}
