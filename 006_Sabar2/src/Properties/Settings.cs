using System.Collections.Generic;

namespace Sabar2.Properties
{
    public sealed partial class Settings
    {
        /// <summary>
        /// The DORMELIA operation codes that a saved case may be written as.
        /// </summary>
        public static readonly List<Operation> operations = new List<Operation>
        {
            new Operation("ADD", "Dodanie sprawy"),
            new Operation("UPD", "Aktualizacja sprawy"),
            new Operation("RMV", "Usunięcie sprawy"),
            new Operation("SSP", "Zawieszenie sprawy"),
            new Operation("USP", "Odwieszenie sprawy"),
            new Operation("ADO", "Dodanie zobowiązania"),
            new Operation("UPO", "Aktualizacja zobowiązania"),
            new Operation("RMO", "Usunięcie zobowiązania"),
            new Operation("GAC", "Pobranie spraw")
        };

        /// <summary>
        /// The flag that asks for an operation with verification.
        /// </summary>
        public static readonly string verification = "^V";

        private Utilities.Proxy _proxy;

        /// <summary>
        /// Kept as its connection string, with the password encrypted.
        /// </summary>
        public Utilities.Proxy Proxy
        {
            get
            {
                if (_proxy == null)
                    _proxy = ProxyConnectionString.Length == 0 ? new Utilities.Proxy() : new Utilities.Proxy(ProxyConnectionString);
                return _proxy;
            }
        }

        public override void Save()
        {
            ProxyConnectionString = Proxy.ToString();
            // Mono writes a setting still at its default as an empty value, so each is set to itself and written as it is
            foreach (System.Configuration.SettingsPropertyValue value in PropertyValues)
                value.PropertyValue = value.PropertyValue;
            base.Save();
        }

        public class Operation
        {
            public Operation(string type, string description)
            {
                Type = type;
                Description = description;
            }

            public string Type { get; private set; }

            public string Description { get; private set; }
        }
    }
}
