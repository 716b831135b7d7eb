using System.Collections.Generic;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    /// <summary>
    /// Texts of the objections column that mean "no objections"; the converters compare them in
    /// lower case.
    /// </summary>
    public static class ConverterHelper
    {
        public static List<string> StringToNoList { get; } = new List<string> { "nie", "brak", "no" };
    }
}
