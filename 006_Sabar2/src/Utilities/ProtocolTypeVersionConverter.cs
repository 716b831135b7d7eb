/*
 * Maps protocol and protocol-version enum values to the upper-case names and dotted version
 * strings used as text, one switch per enum. Unlisted values fall to a default that returns null,
 * so callers must handle null rather than an exception. Some enum members share a string, so the
 * mapping cannot be reversed uniquely.
 */
using Siddin.Proxy.DataTypes;

namespace Sabar2.Utilities
{
    public class ProtocolTypeVersionConverter
    {
        public string ConvertFromProtocolVersionEnum(ProtocolVersionEnum protocolVersionEnum)
        {
            switch (protocolVersionEnum)
            {
                case ProtocolVersionEnum.Version10:
                    return "1.0";

                case ProtocolVersionEnum.Version11:
                    return "1.1";

                case ProtocolVersionEnum.Version12:
                    return "1.2";

                case ProtocolVersionEnum.Version20:
                    return "2.0";

                // Both members produce "2.1", so converting back from the string cannot tell them
                // apart.
                case ProtocolVersionEnum.V21:
                case ProtocolVersionEnum.Version21:
                    return "2.1";

                case ProtocolVersionEnum.Version30:
                    return "3.0";

                case ProtocolVersionEnum.Version31:
                    return "3.1";

                case ProtocolVersionEnum.Version32:
                    return "3.2";

                // Any other version, including values cast from integers, yields null.
                default:
                    return null;
            }
        }

        public string ConvertFromProtocolEnum(ProtocolEnum protocolEnum)
        {
            switch (protocolEnum)
            {
                // Debts and Solnonix both map to the same name.
                case ProtocolEnum.Debts:
                case ProtocolEnum.Solnonix:
                    return "SOLNONIX";

                case ProtocolEnum.Kip:
                    return "KIP";

                case ProtocolEnum.Neal:
                    return "NEAL";

                case ProtocolEnum.Lorbetec:
                    return "LORBETEC";

                case ProtocolEnum.Violet:
                    return "VIOLET";

                case ProtocolEnum.Warren:
                    return "WARREN";

                // Protocols not listed here return null, not an empty string.
                default:
                    return null;
            }
        }
    }
}
