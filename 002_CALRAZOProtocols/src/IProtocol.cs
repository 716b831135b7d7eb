using CALRAZO.Protocols.Validation;
using System.IO;

namespace CALRAZO.Protocols
{
    /// <summary>
    /// Contract for one protocol format and version. Conversion passes through Solnonix in both
    /// directions: input is converted to Solnonix, and Solnonix is converted to output.
    /// </summary>
    public interface IProtocol
    {
        ProtocolInfo ProtocolInfo { get; }
        ValidationResult ValidateInput(TextReader input);
        ValidationResult ValidateOutput(TextReader output);
        void ConvertInputToSolnonix(TextReader input, TextWriter output);
        void ConvertSolnonixToOutput(TextReader input, TextWriter output);
        bool CanRead(TextReader inputStream);

        ProtocolReport GetInputProtocolReport(TextReader reader);
        OperationInfo[] GetInputProtocolOperations(TextReader reader, OperationTypeEnum[] operationType);
        ProtocolReport GetOutputProtocolReport(TextReader reader);
        string GetRepeatFile(TextReader input, TextReader output);
    }
}
