using System.Collections.Generic;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    /// <summary>
    /// </summary>
    public class StatusCode
    {
        /// <summary>
        /// </summary>
        public const string Success = "1";

        /// <summary>
        /// </summary>
        public const string Error = "0";

        /// <summary>
        ///     Initializes the <see cref="StatusCode" /> class.
        /// </summary>
        static StatusCode()
        {
            // Codes has a public setter, so callers can replace this list; the two constants above
            // are unaffected by that.
            Codes = new string[] {"1", "0"};
        }

        /// <summary>
        ///     Gets or sets the codes.
        /// </summary>
        /// <value> The codes. </value>
        public static IList<string> Codes { get; set; }
    }
}
