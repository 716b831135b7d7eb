using System.Collections.Generic;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    /// <summary>
    /// Per-order processing status written back in the output.
    /// </summary>
    public class StatusCode
    {
        /// <summary>
        /// Обробитий
        /// </summary>
        public const string Success = "1";
        /// <summary>
        /// Процес обробки з помилками
        /// </summary>
        public const string Error = "0";

        public static IList<string> Codes { get; set; } = new[]
        {
            Success,
            Error
        };
    }
}
