/*
 * Lists the order codes "1" to "10" and collects them into a set so codes can be looked up by
 * membership.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public class OrderCode
    {
        public const string SearchConsumer = "1";
        public const string SearchForeignConsumer = "2";
        public const string SearchNonConsumerFromEu = "3";
        public const string SearchNonConsumerOutsideEu = "4";
        public const string SearchMyself = "5";
        public const string SearchFakeDocument = "6";
        public const string IncognitoSearchConsumer = "7";
        public const string IncognitoSearchNonConsumer = "8";
        public const string IncognitoRegistrySearchConsumer = "9";
        public const string IncognitoRegistrySearchNonConsumer = "10";
        /// <summary>
        /// Fills Codes once, on first use of OrderCode, with all ten constants.
        /// </summary>
        static OrderCode()
        {
            Codes = new HashSet<string>
            {
                SearchConsumer,
                SearchForeignConsumer,
                SearchNonConsumerFromEu,
                SearchNonConsumerOutsideEu,
                SearchMyself,
                SearchFakeDocument,
                IncognitoSearchConsumer,
                IncognitoSearchNonConsumer,
                IncognitoRegistrySearchConsumer,
                IncognitoRegistrySearchNonConsumer
            };
        }
        /// <summary>
        /// The setter is public, so the set can be replaced at runtime. Anything that reads Codes
        /// then sees the new set.
        /// </summary>
        public static HashSet<string> Codes { get; set; }

    }
}
