/*
 * Upper-case name constants for the ten protocol families. Because they are const, their values
 * are compiled into calling assemblies, so changing one means rebuilding those callers.
 */
namespace CALRAZO.Protocols
{
    public static class ProtocolType
    {
        public const string Solnonix = "SOLNONIX";
        public const string Kip = "KIP";
        public const string Dormelia = "DORMELIA";
        public const string Lorbetec = "LORBETEC";
        public const string Neal = "NEAL";
        public const string Najari = "NAJARI";
        public const string Norrilia = "NORRILIA";
        public const string Dorvitec = "DORVITEC";
        public const string Violet = "VIOLET";
        public const string Warren = "WARREN";
    }
}
