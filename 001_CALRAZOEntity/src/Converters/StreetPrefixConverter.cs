using System;

namespace CALRAZO.Entity.Converters
{
	/// <summary>
	/// Maps free-text street prefixes to StreetPrefix and back; parsing accepts several spellings,
	/// printing always emits the short dotted form.
	/// </summary>
	public static class StreetPrefixConverter
	{
		#region -- Class Methods --

		/// <summary>
		/// Konwertuje string na prefix. Wyjątki to:<br />
		/// "os">StreetPrefix.HousingEstate <br />
		/// "ul." lub "ulica">StreetPrefix.Street <br />
		/// "al." lub "Al." lub "al"> StreetPrefix.Avenue <br />
		/// "pl." lub "pl"> StreetPrefix.Square 
		/// </summary>
		/// <param name="streetPrefix">tekst reprezentujący prefix, jesli pusty zwraca StreetPrefix.NotSet</param>
		public static StreetPrefix FromString(
			string streetPrefix)
		{
			// od razu wychodzimy jeśli pblanki
			if(String.IsNullOrEmpty(streetPrefix))
			{
				return StreetPrefix.NotSet;
			}

			// Matching is case-sensitive: "Ul." is accepted but "UL." or "Pl." fall through to
			// Enum.Parse.
			switch(streetPrefix)
			{
				// wypadki gdzie tekst nie odpowiada konwencji
				case "os.":
				case "os":
					return StreetPrefix.HousingEstate;
				case "al.":
				case "al":
				case "Al.":
				case "Al":
					return StreetPrefix.Avenue;
				case "ul.":
				case "Ul.":
				case "ul":
				case "ulica":
					return StreetPrefix.Street;
				case "pl.":
				case "pl":
					return StreetPrefix.Square;
				default:
					try
					{
						// Any other text must match an enum member name exactly (case-sensitive),
						// e.g. "Street"; a numeric string also parses, even if no member has that
						// value.
						return (StreetPrefix)Enum.Parse(typeof (StreetPrefix),
						                                streetPrefix);
					}
					catch(Exception)
					{
						// Every parse failure is rethrown as NotSupportedException with the
						// offending text.
						throw new NotSupportedException("Unknown street prefix <" + streetPrefix + ">");
					}
			}
		}

		/// <summary>
		/// Konwertuje prefix ulicy na string. Wyjątki to:<br />
		/// StreetPrefix.Street > "ul."<br />
		/// StreetPrefix.Avenue > "al."<br />
		/// StreetPrefix.HousingEstate > "os."<br />
		/// StreetPrefix.Square > "pl."<br />
		/// </summary>
		public static string ToString(StreetPrefix streetPrefix)
		{
			switch(streetPrefix)
			{
				case StreetPrefix.Street:
					return "ul.";

				case StreetPrefix.Avenue:
					return "al.";

				case StreetPrefix.HousingEstate:
					return "os.";

				case StreetPrefix.Square:
					return "pl.";

				default:
					// Members without a short form, including NotSet, map to null rather than
					// their enum name.
					return null;
			}
		}

		#endregion
	}
}
