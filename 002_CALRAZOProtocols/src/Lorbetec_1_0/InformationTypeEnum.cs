namespace CALRAZO.Protocols.Lorbetec_1_0
{
    /// <summary>
    /// Określa typ informacji.
    /// </summary>
    public enum InformationTypeEnum
    {
        /// <summary>
        /// LP is 0 and is the default.
        /// </summary>
        LP,
        CM,
        ME
    }
}
