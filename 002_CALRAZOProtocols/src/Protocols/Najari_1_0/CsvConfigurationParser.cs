namespace CALRAZO.Protocols.Protocols.Najari_1_0
{
    /// <summary>
    /// Najari reads its delimiter from the parameters the same way as Dorvitec.
    /// </summary>
    public class CsvConfigurationParser : Dorvitec_1_0.CsvConfigurationParser
    {
    }
}
