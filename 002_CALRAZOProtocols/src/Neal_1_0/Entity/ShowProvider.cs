using System.Collections.Generic;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    /// <summary>
    /// Visibility codes for provider requests; "0" is a real value, so an empty field and "0" are
    /// not the same.
    /// </summary>
    public class ShowProvider
    {
        /// <summary>
        /// Показувати постачальникам дані про меж кредитну справу в разі запиту самого постачальника
        /// </summary>
        public const string ShowProviderData = "0";
        /// <summary>
        /// Показувати постачаьникам дані про нас в разі запиту постачальника.
        /// </summary>
        public const string ShowSELVIMEX = "1";
        /// <summary>
        /// Показувати постачальником дані про наші філії в разі запитів постачальника
        /// </summary>
        public const string ShowBranch = "2";

        /// <summary>
        /// Set of accepted visibility codes; validators check membership here.
        /// </summary>
        public static HashSet<string> Codes { get; set; } = new HashSet<string>
        {
            ShowProviderData,
            ShowSELVIMEX,
            ShowBranch
        };
    }
}
