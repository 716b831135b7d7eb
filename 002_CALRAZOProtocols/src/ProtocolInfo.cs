using System;

namespace CALRAZO.Protocols
{
	/// <summary>
	/// Informacie o protokole.
	/// </summary>
	public class ProtocolInfo
	{
		#region Constructors

		/// <summary>
		/// Values are stored as given with no checks. The factory compares DefaultExtension without
		/// a leading dot, for example "xml", and calls ToUpperInvariant on it, so a null extension
		/// would throw during discovery.
		/// </summary>
		public ProtocolInfo(string protocolName, string version, string fileExtension)
		{
			Type = protocolName;
			Version = version;
			DefaultExtension = fileExtension;
		}

		#endregion
		#region Properties

		/// <summary>
		/// Typ protokolu.
		/// </summary>
		public string Type { get; private set; }

		/// <summary>
		/// Verzia protokolu.
		/// </summary>
		public string Version { get; private set; }

		/// <summary>
		/// Extension pre aky je protokol prisposobeny.
		/// </summary>
		public string DefaultExtension { get; private set; }

		#endregion
	}
}
