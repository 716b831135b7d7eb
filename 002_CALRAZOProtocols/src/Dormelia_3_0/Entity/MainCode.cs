/*
 * Defines the three-letter main codes for adding, updating, removing, suspending and unsuspending
 * cases and obligations, plus a notification code. Codes holds all eleven in declaration order so
 * that a parsed code can be checked for membership.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Dormelia_3_0.Entity
{
    public static class MainCode
    {
        public const string AddCase = "ADC";
        public const string UpdateCase = "UPC";
        public const string RemoveCase = "RMC";
        public const string SuspendCase = "SPC";
        public const string UnsuspendCase = "USC";
        public const string AddObligation = "ADO";
        public const string UpdateObligation = "UPO";
        public const string RemoveObligation = "RMO";
        public const string SuspendObligation = "SPO";
        public const string UnsuspendObligation = "USO";
        public const string Notification = "NTF";

        static MainCode()
        {
            // Each new constant has to be added here as well, or membership checks against Codes
            // will not see it.
            Codes = new[]
            {
                AddCase,
                UpdateCase,
                RemoveCase,
                SuspendCase,
                UnsuspendCase,
                AddObligation,
                UpdateObligation,
                RemoveObligation,
                SuspendObligation,
                UnsuspendObligation,
                Notification
            };
        }

        /// <summary>
        /// Holds an array behind IList, so Add or Remove on it throws NotSupportedException.
        /// </summary>
        public static IList<string> Codes { get; private set; }
    }
}
