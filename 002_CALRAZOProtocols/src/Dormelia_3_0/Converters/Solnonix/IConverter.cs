namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    /// <summary>
    /// A two-way mapping, so ToSolnonix and ToDormelia should round-trip the same data.
    /// </summary>
    public interface IConverter<TSolnonix, TDormelia>
    {
        TSolnonix ToSolnonix(TDormelia dormeliaObject);
        TDormelia ToDormelia(TSolnonix solnonixObject);
    }
}
