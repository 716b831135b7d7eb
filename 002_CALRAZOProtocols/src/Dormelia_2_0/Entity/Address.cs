using System.Linq;

namespace CALRAZO.Protocols.Dormelia_2_0.Entity
{
    /// <summary>
    /// An address of four free-form lines.
    /// </summary>
    public class Address
    {
        public string Line1 { get; private set; }

        public string Line2 { get; private set; }

        public string Line3 { get; private set; }

        public string Line4 { get; private set; }

        /// <summary>
        /// With verify, a required address, or one with any line filled, must pass
        /// Checker.CheckAddress, which throws for it otherwise.
        /// </summary>
        public void SetAddress(string line1, string line2, string line3, string line4, int lineNumber, bool required, bool verify)
        {
            Line1 = line1;
            Line2 = line2;
            Line3 = line3;
            Line4 = line4;
            if (verify && (required || new[] { line1, line2, line3, line4 }.Any(l => !string.IsNullOrEmpty(l))))
            {
                Checker.CheckAddress(line1, line2, line3, line4, lineNumber);
            }
        }
    }
}
