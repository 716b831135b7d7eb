namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    /// <summary>
    /// Bit flags carried in an order's Extensions field.
    /// </summary>
    public class Extensions
    {
        /// <summary>
        /// Чи необхідна операція верифікаціїї
        /// </summary>
        public const int VerifyResult = 1;
    }
}
