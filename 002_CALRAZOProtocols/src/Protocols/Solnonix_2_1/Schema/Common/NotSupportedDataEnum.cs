/*
 * Error or Trim for unsupported data; Error is zero, the default.
 */
namespace CALRAZO.Protocols.Protocols.Solnonix_2_1.Schema.Common
{
    public enum NotSupportedDataEnum
    {
        Error, Trim
    }
}
