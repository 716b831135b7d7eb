/*
 * Contract for obtaining IProtocol instances by explicit type and version, by file name or by a
 * file argument, and for listing the compatible protocols. Every method also takes a string
 * dictionary of parameters.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols
{
    public interface IProtocolFactory
    {
        IProtocol CreateProtocol(string protocolType, string protocolVersion, IDictionary<string, string> parameters);

        IProtocol CreateProtocolByFileName(string fileName, IDictionary<string, string> parameters);

        IProtocol CreateProtocolByFile(string file, IDictionary<string, string> parameters);

        List<IProtocol> GetCompatibleProtocols(string file, IDictionary<string, string> parameters);
    }
}
