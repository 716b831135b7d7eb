/*
 * Integer codes 1, 2 and 3 for none, partial or full limitation.
 */
namespace CALRAZO.Protocols.Protocols.Dorvitec_1_0.Consts
{
    public class ObjectionOfLimitationTypes
    {
        public const int None = 1;
        public const int Partial = 2;
        public const int Full = 3;
    }
}
