using System;

namespace CALRAZO.Protocols.Validation.Helpers
{
    public static class ValidationHelper
    {
        /// <summary>
        /// Parses with the current culture, so the result depends on the machine's locale. Null or
        /// empty text gives false.
        /// </summary>
        public static bool IsDate(string value)
        {
            DateTime temp;
            return DateTime.TryParse(value, out temp);
        }
    }
}
