namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity
{
using System.Collections.Generic;

    /// <summary>
    /// Klasa definiująca listę dostępnych błędów dla protokołu Dormelia wersja 2.0.
    /// </summary>
    public static class NotSupportedDataDefinition
    {
        /// <summary>
        /// Ustawienie definicji błędów dla protokołu Dormelia wersja 2.0, które mogą wystąpić w przetwarzaniu sprawy.
        /// </summary>
        public static Dictionary<NotSupportedDataEnum, string> NotSupportedDataDefinitions { get; } = new Dictionary<NotSupportedDataEnum, string>
        {
            { NotSupportedDataEnum.CorrespondenceAddress, "Nadmiarowe dane - adres korespondencyjny" },
            { NotSupportedDataEnum.Person, "Nadmiarowe dane - dane o Wspólniku, Członku Zarządu, Prokurencie." },
            { NotSupportedDataEnum.NotTaxIdNonConsumerDocumentType, "Nieobsługiwane dane - numer identyfikacyjny inny od numeru NIP." },
            { NotSupportedDataEnum.NotPeselConsumerDocumentType, "Nieobsługiwane dane - numer identyfikacyjny inny od numeru PESEL." },
            { NotSupportedDataEnum.NoUserId, "Brak Identyfikatora nadawanego przez Klienta dla sprawy lub zobowiązania. Zweryfikuj sprawę z wykorzystaniem Identyfikatora nadawanego przez CALRAZO." },
        };
    }
}
