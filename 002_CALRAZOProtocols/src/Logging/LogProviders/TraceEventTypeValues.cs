/*
 * Resolves the numeric trace event levels once by reflection, in the static constructor, and
 * exposes them as read-only fields.
 */
using System;

namespace CALRAZO.Protocols.Logging.LogProviders
{
    internal static class TraceEventTypeValues
    {
        internal static readonly Type Type;
        internal static readonly int Verbose;
        internal static readonly int Information;
        internal static readonly int Warning;
        internal static readonly int Error;
        internal static readonly int Critical;

        static TraceEventTypeValues()
        {
            // The type is looked up by name in the assembly that defines Uri, so this code needs
            // no compile-time reference to it.
            Type = typeof(Uri).Assembly.GetType("System.Diagnostics.TraceEventType");
            // When the lookup fails, Type stays null and all five values keep their default of 0.
            if (Type == null) return;
            // Passing false makes the name match case-sensitive.
            Verbose = (int)Enum.Parse(Type, "Verbose", false);
            Information = (int)Enum.Parse(Type, "Information", false);
            Warning = (int)Enum.Parse(Type, "Warning", false);
            Error = (int)Enum.Parse(Type, "Error", false);
            Critical = (int)Enum.Parse(Type, "Critical", false);
        }
    }
}
