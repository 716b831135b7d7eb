/*
 * A ValidationData subtype that adds no members of its own.
 */
namespace CALRAZO.Protocols.Validation
{
    public class OverallValidationFailure : ValidationData
    {
        /// <summary>
        /// Passes both arguments unchanged to the base constructor.
        /// </summary>
        public OverallValidationFailure(string resourceKey, SeverityType severity) : base(resourceKey, severity)
        {
        }
    }
}
