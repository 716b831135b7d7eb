/*
 * Creates protocol handlers from a static two-level registry, keyed first by upper-case protocol
 * name and then by version string. Each entry is a delegate that builds a fresh instance from the
 * caller's parameters. Callers can pick a handler by name and version, or let the factory probe
 * text or a file. Probing builds the registered protocols in turn and asks each whether it can
 * read the input. The Najari and Dorvitec entries first go through helpers that assemble a CSV
 * reader, converter, validator and resource managers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using CALRAZO.Protocols.Exceptions;
using CALRAZO.Protocols.Solnonix_1_1;
using CALRAZO.Protocols.Solnonix_1_2;
using CALRAZO.Protocols.Solnonix_2_0;
using CALRAZO.Protocols.Solnonix_2_1;
using CALRAZO.Protocols.Najari_1_0;
using CALRAZO.Protocols.Najari_1_0.Validation;
using CALRAZO.Protocols.Solnonix_3_0;
using CALRAZO.Protocols.Solnonix_3_1;
using CALRAZO.Protocols.Solnonix_3_2;
using CALRAZO.Protocols.Kip_1_0;
using CALRAZO.Protocols.Neal_1_0;
using CALRAZO.Protocols.Dorvitec_1_0;
using CALRAZO.Protocols.Dorvitec_1_0.Validation;
using CALRAZO.Protocols.Protocols.Najari_1_0.Resources;
using CALRAZO.Protocols.Protocols.Dorvitec._1._0.Resources;
using CALRAZO.Protocols.Lorbetec_1_0;
using CALRAZO.Protocols.Lorbetec_3_0;
using CALRAZO.Protocols.Norrilia_1_0;
using CALRAZO.Protocols.Violet_1_0;
using CALRAZO.Protocols.Warren_1_0;
using CALRAZO.Protocols.Dormelia_1_2;
using CALRAZO.Protocols.Dormelia_2_0;
using CALRAZO.Protocols.Dormelia_3_0;

namespace CALRAZO.Protocols
{
	public class ProtocolFactory : IProtocolFactory
	{
		#region Fields

		
		/// <summary>
		/// The registry is static, so every factory instance shares the same entries. Outer keys
		/// are upper-case so that name lookups can ignore case. Version keys must match exactly:
		/// "1.0" is found but "1" is not.
		/// </summary>
		protected static Dictionary<string, Dictionary<string, Func<IDictionary<string, string>, IProtocol>>> _protocols = new Dictionary<string, Dictionary<string, Func<IDictionary<string, string>, IProtocol>>>()
		{
			{
				"SOLNONIX", new Dictionary<string, Func<IDictionary<string, string>, IProtocol>>()
				{
					{ "1.1", p => new Solnonix_1_1.Protocol() },
					{ "1.2", p => new Solnonix_1_2.Protocol() },
					{ "2.0", p => new Solnonix_2_0.Protocol() },
					{ "2.1", p => new Solnonix_2_1.Protocol() },
					{ "3.0", p => new Solnonix_3_0.Protocol() },
					{ "3.1", p => new Solnonix_3_1.Protocol() },
					{ "3.2", p => new Solnonix_3_2.Protocol() }
				}
			},
			{
				"KIP", new Dictionary<string, Func<IDictionary<string, string>, IProtocol>>()
				{
					{ "1.0", p => new Kip_1_0.Protocol(p) }
				}
			},
			{
				"NEAL", new Dictionary<string, Func<IDictionary<string, string>, IProtocol>>()
				{
					{ "1.0", p => new Neal_1_0.Protocol(p) }
				}
			},
			{
				"LORBETEC", new Dictionary<string, Func<IDictionary<string, string>, IProtocol>>()
				{
					{ "1.0", p => new Lorbetec_1_0.Protocol(p) },
					{ "3.0", p => new Lorbetec_3_0.Protocol(p) }
				}
			},
			{
				"DORMELIA", new Dictionary<string, Func<IDictionary<string, string>, IProtocol>>()
				{
					{ "1.2", p => new Dormelia_1_2.Protocol(p) },
					{ "2.0", p => new Dormelia_2_0.Protocol(p) },
					{ "3.0", p => new Dormelia_3_0.Protocol(p) },
				}
			},
			{
				"NAJARI", new Dictionary<string, Func<IDictionary<string, string>, IProtocol>>()
				{
					{ "1.0", CreateNajariProtocol }
				}
			},
			{
				"NORRILIA", new Dictionary<string, Func<IDictionary<string, string>, IProtocol>>()
				{
					{ "1.0", p => new Norrilia_1_0.Protocol() }
				}
			},
			{
				"DORVITEC", new Dictionary<string, Func<IDictionary<string, string>, IProtocol>>()
				{
					{ "1.0", CreateDorvitecProtocol }
				}
			},
			{
				"VIOLET", new Dictionary<string, Func<IDictionary<string, string>, IProtocol>>()
				{
					{ "1.0", p => new Violet_1_0.Protocol() }
				}
			},
			{
				"WARREN", new Dictionary<string, Func<IDictionary<string, string>, IProtocol>>()
				{
					{ "1.0", p => new Warren_1_0.Protocol() }
				}
			}
		};

		#endregion
		#region Methods

		/// <summary>
		/// A null protocolType fails with NullReferenceException at the upper-casing step, before
		/// any lookup.
		/// </summary>
		public IProtocol CreateProtocol(string protocolType, string protocolVersion, IDictionary<string, string> parameters)
		{
			// to upper invariant typey
			var type = protocolType.ToUpperInvariant();

			// Both levels are checked before indexing, so an unknown name or version raises
			// UnsupportedProtocolException with the caller's spelling rather than
			// KeyNotFoundException. For example, ("kip", "1.0") becomes "KIP" and builds
			// Kip_1_0.Protocol with the parameters.
			if (_protocols.ContainsKey(type) == false || _protocols[type].ContainsKey(protocolVersion) == false)
			{
				throw new UnsupportedProtocolException(protocolType, protocolVersion);
			}

			return _protocols[type][protocolVersion].Invoke(parameters);
		}

		public List<IProtocol> GetCompatibleProtocols(string file, IDictionary<string, string> parameters)
		{
			var protocols = new List<IProtocol>();
			// Every registered version of every protocol is instantiated once per call. The result
			// lists all the handlers that accept the text and may be empty.
			foreach (var versions in _protocols)
			{
				foreach (var protocol in versions.Value)
				{
					var p = protocol.Value(parameters);
					// A new StringReader is needed for each candidate because CanRead consumes the
					// reader; reusing one would leave later candidates reading from the end.
					using (var reader = new StringReader(file))
					{
						if (p.CanRead(reader))
						{
							protocols.Add(p);
						}
					}
				}
			}
			return protocols;
		}

		public IProtocol CreateProtocolByFile(string file, IDictionary<string, string> parameters)
		{
			// Empty text is rejected together with null, both as ArgumentNullException.
			if (string.IsNullOrEmpty(file))
			{
				throw new ArgumentNullException("file");
			}

			// The first protocol whose CanRead accepts the text wins, in the dictionaries'
			// enumeration order. Null means no registered protocol recognised it.
			foreach (var versions in _protocols)
			{
				foreach (var protocol in versions.Value)
				{
					var p = protocol.Value(parameters);
					using (var reader = new StringReader(file))
					{
						if (p.CanRead(reader))
						{
							return p;
						}
					}
				}
			}

			return null;
		}

		public IProtocol CreateProtocolByFileName(string fileName, IDictionary<string, string> parameters)
		{
			if (string.IsNullOrEmpty(fileName))
			{
				throw new ArgumentNullException("fileName");
			}

			if (File.Exists(fileName) == false)
			{
				throw new FileNotFoundException("Specified file not found", fileName);
			}

			// zisti priponu a najdi prislusny parser
			var fileExtension = Path.GetExtension(fileName).TrimStart('.').ToUpperInvariant();

			foreach (var versions in _protocols)
			{
				foreach (var protocol in versions.Value)
				{
					var p = protocol.Value(parameters);
					// The extension has its dot stripped and is upper-cased, so "orders.xml" gives
					// "XML", which is compared with each upper-cased DefaultExtension. Only
					// matching candidates get the content check, and the file is reopened for each
					// one because CanRead consumes the stream.
					if (p.ProtocolInfo.DefaultExtension.ToUpperInvariant() == fileExtension)
					{
						using (var stream = File.OpenText(fileName))
						{
							if (p.CanRead(stream))
							{
								return p;
							}
						}
					}
				}
			}

			// Null when no protocol matches both the extension and the content.
			return null;
		}

		private static IProtocol CreateNajariProtocol(IDictionary<string, string> parameters)
		{
			var csvConfigParser = new Protocols.Najari_1_0.CsvConfigurationParser();
			// Null parameters are replaced by an empty dictionary, but only for the configuration
			// parser.
			var csvConfiguration = csvConfigParser.Parse(parameters ?? new Dictionary<string, string>());

			csvConfiguration.RegisterClassMap<Protocols.Najari_1_0.Entity.ObligationCsvClassMap>();
			// Records are mapped by ObligationCsvClassMap without a header row, and comment lines
			// are skipped rather than parsed.
			csvConfiguration.HasHeaderRecord = false;
			csvConfiguration.AllowComments = true;

			var najariCsvReader = new NajariCsvReader(new CsvHelper.Factory(), csvConfiguration);

			var najariConverter = new NajariConverter();
			return new Najari_1_0.Protocol(najariCsvReader, najariConverter, new Najari_1_0.Validation.ObligationValidator(), new XmlProtocolSerializer(), Protocols.Najari_1_0.Resources.ValidationErrors.ResourceManager, Protocols.Najari_1_0.Resources.ObligationProperties.ResourceManager);
		}

		private static IProtocol CreateDorvitecProtocol(IDictionary<string, string> parameters)
		{
			var csvConfigParser = new Protocols.Dorvitec_1_0.CsvConfigurationParser();
			var csvConfiguration = csvConfigParser.Parse(parameters ?? new Dictionary<string, string>());

			csvConfiguration.RegisterClassMap<Dorvitec_1_0.Entity.ObligationCsvClassMap>();
			csvConfiguration.HasHeaderRecord = false;
			csvConfiguration.AllowComments = true;

			// Unlike the Najari reader, the Dorvitec reader also receives a starting line taken
			// from the CsvStartLine parameter.
			var dorvitecCsvReader = new DorvitecCsvReader(new CsvHelper.Factory(), csvConfiguration, GetCsvStartLine(parameters));

			var najariConverter = new DorvitecConverter();
			return new Dorvitec_1_0.Protocol(dorvitecCsvReader, najariConverter, new Dorvitec_1_0.Validation.ObligationValidator(), new XmlProtocolSerializer(), Protocols.Dorvitec._1._0.Resources.ValidationErrors.ResourceManager, Protocols.Dorvitec._1._0.Resources.ObligationProperties.ResourceManager);
		}


		private static int GetCsvStartLine(IDictionary<string, string> parameters)
		{
			var csvStartLine = 0;

			// Null parameters or a missing key give 0. A present value goes through
			// Convert.ToInt32: "3" gives 3, a null value gives 0, and non-numeric text throws
			// FormatException.
			if (parameters != null)
				csvStartLine = parameters.ContainsKey("CsvStartLine") ? Convert.ToInt32(parameters["CsvStartLine"]) : 0;

			return csvStartLine;
		}


		#endregion
	}
}
