namespace CALRAZO.Entity
{
	internal static class StringExtensions
	{
		/// <summary>
		/// Null for a null or blank text, else the text trimmed.
		/// </summary>
		internal static string TrimmedOrNull(this string value)
		{
			return string.IsNullOrWhiteSpace(value) ? null : value.Trim();
		}
	}
}
