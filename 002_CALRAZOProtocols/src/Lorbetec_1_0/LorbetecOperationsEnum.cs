namespace CALRAZO.Protocols.Lorbetec_1_0
{
    /// <summary>
    /// Operacje zapytań.
    /// </summary>
    public enum LorbetecOperationsEnum
    {
        /// <summary>
        /// SCH - wyszukanie informacji
        /// </summary>
        SCH
    }
}
