using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Sabar2.Protocols;
using Sabar2.Utilities;
using Siddin.Proxy.DataTypes;

namespace Sabar2
{
    /// <summary>
    /// Creates Sabar2's protocols from the table of the formats and versions that it reads.
    /// </summary>
    public static class ProtocolFactory
    {
        /// <summary>
        /// One row per format and version: its CALRAZO type and version, the Solnonix version that
        /// it is converted to before sending (its own for SOLNONIX, null for a format sent as it
        /// is read), and the protocol and version that the service receives it as.
        /// </summary>
        internal static readonly List<ProtocolRow> Table = new List<ProtocolRow>
        {
            new ProtocolRow(ProtocolsEnum.SOLNONIX, "SOLNONIX", "1.1", "1.1", ProtocolEnum.Solnonix, ProtocolVersionEnum.Version11),
            new ProtocolRow(ProtocolsEnum.SOLNONIX, "SOLNONIX", "1.2", "1.2", ProtocolEnum.Solnonix, ProtocolVersionEnum.Version12),
            new ProtocolRow(ProtocolsEnum.SOLNONIX, "SOLNONIX", "2.0", "2.0", ProtocolEnum.Solnonix, ProtocolVersionEnum.Version20),
            new ProtocolRow(ProtocolsEnum.SOLNONIX, "SOLNONIX", "2.1", "2.1", ProtocolEnum.Debts, ProtocolVersionEnum.V21),
            new ProtocolRow(ProtocolsEnum.SOLNONIX, "SOLNONIX", "3.0", "3.0", ProtocolEnum.Solnonix, ProtocolVersionEnum.Version30),
            new ProtocolRow(ProtocolsEnum.SOLNONIX, "SOLNONIX", "3.1", "3.1", ProtocolEnum.Solnonix, ProtocolVersionEnum.Version31),
            new ProtocolRow(ProtocolsEnum.SOLNONIX, "SOLNONIX", "3.2", "3.2", ProtocolEnum.Solnonix, ProtocolVersionEnum.Version32),
            new ProtocolRow(ProtocolsEnum.DORMELIA, "DORMELIA", "1.2", "1.2", ProtocolEnum.Solnonix, ProtocolVersionEnum.Version12),
            new ProtocolRow(ProtocolsEnum.DORMELIA, "DORMELIA", "2.0", "2.1", ProtocolEnum.Debts, ProtocolVersionEnum.V21),
            new ProtocolRow(ProtocolsEnum.DORMELIA3, "DORMELIA", "3.0", "3.1", ProtocolEnum.Solnonix, ProtocolVersionEnum.Version31),
            new ProtocolRow(ProtocolsEnum.KIP, "KIP", "1.0", "3.1", ProtocolEnum.Kip, ProtocolVersionEnum.Version10),
            new ProtocolRow(ProtocolsEnum.LORBETEC, "LORBETEC", "1.0", "2.1", ProtocolEnum.Debts, ProtocolVersionEnum.V21),
            // A CSV format reads any file whose codes it knows, so these go from the fewest codes
            // to the most (1-3, 1-7, 1-10): each file is taken as the first that knows its codes.
            new ProtocolRow(ProtocolsEnum.VIOLET, "VIOLET", "1.0", null, ProtocolEnum.Violet, ProtocolVersionEnum.Version10),
            new ProtocolRow(ProtocolsEnum.WARREN, "WARREN", "1.0", null, ProtocolEnum.Warren, ProtocolVersionEnum.Version10),
            new ProtocolRow(ProtocolsEnum.NEAL, "NEAL", "1.0", null, ProtocolEnum.Neal, ProtocolVersionEnum.Version10),
            new ProtocolRow(ProtocolsEnum.LORBETEC3, "LORBETEC", "3.0", null, ProtocolEnum.Lorbetec, ProtocolVersionEnum.Version30),
            new ProtocolRow(ProtocolsEnum.NAJARI, "NAJARI", "1.0", "2.1", ProtocolEnum.Debts, ProtocolVersionEnum.V21),
            // DORVITEC reads most CSV files, so it comes after every other CSV format
            new ProtocolRow(ProtocolsEnum.DORVITEC, "DORVITEC", "1.0", "2.1", ProtocolEnum.Debts, ProtocolVersionEnum.V21)
        };

        /// <summary>
        /// The parameters that the CALRAZO protocols are created with and that an upload sends.
        /// </summary>
        public static IDictionary<string, string> Parameters { get; } = new Dictionary<string, string>();

        /// <summary>
        /// The versions of each format.
        /// </summary>
        public static IDictionary<string, List<string>> Protocols
        {
            get { return Table.GroupBy(r => r.Type.ToString()).ToDictionary(g => g.Key, g => g.Select(r => r.Version).ToList()); }
        }

        /// <summary>
        /// The first format that reads the document, else the default protocol of the settings.
        /// </summary>
        public static IProtocol CreateProtocol(string document)
        {
            var row = Table.FirstOrDefault(r => r.CanRead(document));
            return row != null ? new CalrazoProtocol(row, document) : CreateProtocol(DefaultProtocol, document);
        }

        /// <summary>
        /// The version of the format that reads the document, else the one that converts from the
        /// Solnonix version of a result to be saved in the format, else the default version of the
        /// settings, else the format's last.
        /// </summary>
        public static IProtocol CreateProtocol(ProtocolsEnum type, string document)
        {
            var rows = Table.Where(r => r.Type == type).ToList();
            var row = rows.FirstOrDefault(r => r.CanRead(document))
                ?? rows.FirstOrDefault(r => r.SolnonixVersion != null && r.CreateSolnonix().CanRead(new StringReader(document)))
                ?? rows.FirstOrDefault(r => r.Type.ToString() == Program.Settings.DefaultProtocol && r.Version == Program.Settings.DefaultProtocolVersion)
                ?? rows.Last();
            return new CalrazoProtocol(row, document);
        }

        /// <summary>
        /// A document that the service sent in the given protocol and version. Throws
        /// InvalidOperationException for one that Sabar2 does not read.
        /// </summary>
        public static IProtocol CreateProtocol(string document, ProtocolEnum type, ProtocolVersionEnum version)
        {
            var converter = new ProtocolTypeVersionConverter();
            var calrazoType = converter.ConvertFromProtocolEnum(type);
            var calrazoVersion = converter.ConvertFromProtocolVersionEnum(version);
            var row = Table.FirstOrDefault(r => r.CalrazoType == calrazoType && r.Version == calrazoVersion);
            if (row == null)
                throw new InvalidOperationException(string.Format("Protokół {0} {1} nie jest obsługiwany", type, version));
            return new CalrazoProtocol(row, document);
        }

        /// <summary>
        /// Asks for a file in one of the formats, the last one chosen or else the default one
        /// first. Returns null when the user cancels.
        /// </summary>
        public static IProtocol CreateProtocolForOpen(IWin32Window owner, ProtocolsEnum? lastSelected)
        {
            var types = Table.Select(r => r.Type).Distinct().ToList();
            using (var dialog = new OpenFileDialog { Title = "Wybierz plik transzy", Filter = Filter(types), FilterIndex = types.IndexOf(lastSelected ?? DefaultProtocol) + 1 })
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                    return null;

                var protocol = CreateProtocol(types[dialog.FilterIndex - 1], File.ReadAllText(dialog.FileName));
                protocol.FileName = dialog.FileName;
                return protocol;
            }
        }

        /// <summary>
        /// Asks for a file name in one of the formats that the protocol can be saved in, and sets
        /// it as the protocol's FileName. Returns null when the user cancels.
        /// </summary>
        public static ProtocolsEnum? GetProtocolTypeForSave(IWin32Window owner, string document, IProtocol protocol)
        {
            if (owner is Control control && control.InvokeRequired)
                return (ProtocolsEnum?)control.Invoke(new Func<ProtocolsEnum?>(() => GetProtocolTypeForSave(owner, document, protocol)));
            var types = protocol.SupportedProtocols.ToList();
            using (var dialog = new SaveFileDialog { Title = "Zapisz transzę", Filter = Filter(types) })
            {
                if (dialog.ShowDialog(owner) != DialogResult.OK)
                    return null;

                protocol.FileName = dialog.FileName;
                return types[dialog.FilterIndex - 1];
            }
        }

        private static ProtocolsEnum DefaultProtocol
        {
            get { return (ProtocolsEnum)Enum.Parse(typeof(ProtocolsEnum), Program.Settings.DefaultProtocol); }
        }

        private static string Filter(IEnumerable<ProtocolsEnum> types)
        {
            return string.Join("|", types.Select(t => string.Format("{0} (*.{1})|*.{1}", t, Table.First(r => r.Type == t).Create().ProtocolInfo.DefaultExtension)));
        }
    }

    /// <summary>
    /// A row of ProtocolFactory's table.
    /// </summary>
    internal class ProtocolRow
    {
        public ProtocolRow(ProtocolsEnum type, string calrazoType, string version, string solnonixVersion, ProtocolEnum sendingType, ProtocolVersionEnum sendingVersion)
        {
            Type = type;
            CalrazoType = calrazoType;
            Version = version;
            SolnonixVersion = solnonixVersion;
            SendingType = sendingType;
            SendingVersion = sendingVersion;
        }

        public ProtocolsEnum Type { get; private set; }
        public string CalrazoType { get; private set; }
        public string Version { get; private set; }
        public string SolnonixVersion { get; private set; }
        public ProtocolEnum SendingType { get; private set; }
        public ProtocolVersionEnum SendingVersion { get; private set; }

        public CALRAZO.Protocols.IProtocol Create(IDictionary<string, string> parameters = null)
        {
            return new CALRAZO.Protocols.ProtocolFactory().CreateProtocol(CalrazoType, Version, parameters ?? ProtocolFactory.Parameters);
        }

        public CALRAZO.Protocols.IProtocol CreateSolnonix()
        {
            return new CALRAZO.Protocols.ProtocolFactory().CreateProtocol("SOLNONIX", SolnonixVersion, ProtocolFactory.Parameters);
        }

        public bool CanRead(string document)
        {
            using (var reader = new StringReader(document))
                return Create().CanRead(reader);
        }
    }
}
