/*
 * Rewrites values shaped like digit, underscore, digit, such as "1_0" into "1-0". Any other value,
 * including null or empty, is returned unchanged.
 */
using System.Text.RegularExpressions;

namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Converters
{
    public class ObjectionsFormatConverter
    {
        /// <summary>
        /// \z anchors the very end, so "1_0" followed by a newline does not match.
        /// </summary>
        private const string ProtocolPattern = @"^\d_\d\z";
        
        public static string ToSolnonixFormat(string objections)
        {
            if (string.IsNullOrEmpty(objections) ||
                !Regex.IsMatch(objections, ProtocolPattern))
            {
                return objections;
            }

            return objections.Replace('_', '-');
        }
    }
}
