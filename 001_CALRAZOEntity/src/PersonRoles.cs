namespace CALRAZO.Entity
{
	/// <summary>
	/// Roles a person can hold; Partner is zero and therefore the default value.
	/// </summary>
	public enum PersonRoles
	{
		Partner = 0,
		Proxy = 1,
		Representative = 2,
		BoardMember = 3,
		Other = 4
	}
}
