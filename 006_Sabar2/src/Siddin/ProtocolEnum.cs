namespace Siddin.Proxy.DataTypes
{
    /// <summary>
    /// The protocol that a document is sent to the registry service as, or comes back from it in.
    /// </summary>
    public enum ProtocolEnum
    {
        Debts, EDS, Solnonix, Kip, Neal, Lorbetec, Violet, Warren
    }

    public enum ProtocolVersionEnum
    {
        V21, EDS_VER_101W, Version10, Version11, Version12, Version20, Version21, Version30, Version31, Version32
    }
}
