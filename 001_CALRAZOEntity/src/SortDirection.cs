namespace CALRAZO.Entity
{
	/// <summary>
	/// Sort order choice, where zero (NotSet) is distinct from both directions.
	/// </summary>
	public enum SortDirection
	{
		NotSet = 0,
		Ascending = 1,
		Descending = 2
	}
}
