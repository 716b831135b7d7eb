using System;

namespace CALRAZO.Protocols.Exceptions
{
	/// <summary>
	/// Thrown by the protocol factory for a type and version that it does not know.
	/// </summary>
	public class UnsupportedProtocolException : Exception
	{
		public UnsupportedProtocolException(string protocolType, string protocolVersion)
			: base(string.Format("Protocol {0} version {1} is not supported", protocolType, protocolVersion))
		{
		}
	}
}
