/*
 * String constants naming validation kinds; None is null, so it matches only a null reference.
 */
namespace CALRAZO.Entity
{
    public class ValidationType
    {
        public const string None = null;
        public const string New = "New";
        public const string Existing = "Existing";
    }
}
