using System.Data;
using CALRAZO.Common;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Validation;
using Siddin.Proxy.DataTypes;

namespace Sabar2.Protocols
{
    public enum DialogType
    {
        OPEN,SAVE
    }

    public interface IProtocol
    {
        /// <summary>
        /// Sabar does not send the file directly as selected by the user. Most of the time it simulates the original protocol sent by SolnoNix and then sends it
        /// to the host.
        /// This method is used to do that.
        /// </summary>
        /// <param name="fileName">The user-selected file</param>
        /// <param name="protocolType"></param>
        void SaveToFile(string fileName, ProtocolsEnum protocolType);

        /// <summary>
        /// This is a ProtocolEnum, not a ProtocolsEnum, so the protocol that is sent can differ
        /// from the type that was read.
        /// </summary>
        ProtocolEnum SendingProtocolType { get; }

        ProtocolsEnum ProtocolType { get; }

        ProtocolVersionEnum ProtocolVersion { get; }

        bool CanRead();

        /// <summary>
        /// Validate, ValidationResult, SolnonixDataSet and Document are filled in by Process, so call
        /// it first.
        /// </summary>
        void Process();

        ValidationResult Validate();

        ValidationResult ValidationResult { get; }

        DataSet SolnonixDataSet { get; }

        string FileName { get; set; }

        string Document { get; }

        /// <summary>
        /// Qualified as CALRAZO.Protocols.IProtocol because this interface has the same name.
        /// </summary>
        CALRAZO.Protocols.IProtocol Protocol { get; }

        CALRAZO.Protocols.IProtocol SolnonixProtocol { get; }

        bool ShouldConvert { get; set; }

        string XmlDocument { get; }

        void CleanUp();

        ProtocolReport GetOrderReport();

        /// <summary>
        /// Lists the formats this implementation accepts for the protocolType argument of
        /// SaveToFile.
        /// </summary>
        ProtocolsEnum[] SupportedProtocols { get; }
    }

    public enum ProtocolsEnum
    {
        /// <summary>
        /// Values are ordinal, so inserting an entry shifts the numbers of the entries after it.
        /// </summary>
        SOLNONIX, DORMELIA, LORBETEC, LORBETEC3,DORMELIA3, KIP, NEAL, NAJARI, DORVITEC, VIOLET, WARREN
    }
}
