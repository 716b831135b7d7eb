/*
 * Provides the shared behaviour of XML-based protocols and leaves schema resource names, the
 * version XPath, output creation, repeat files and report creation to subclasses. Validation and
 * schema-checked deserialization load the named XSDs as embedded resources and pass them with the
 * text to XmlProtocolSerializer. CanRead recognises a document by comparing the node at the
 * version XPath with ProtocolInfo.Version. Report methods read the whole text, let the subclass
 * build the report, then replace its Operations with entries gathered through SolnonixXml helpers.
 * Conversion to and from Solnonix copies the text unchanged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using CALRAZO.Protocols.Exceptions;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols
{
	/// <summary>
	/// Zakladna implementacia XML-vych protokolov.
	/// </summary>
	public abstract class XmlProtocol<TInput, TOutput> : IProtocolGeneric<TInput, TOutput>, IProtocol
		where TInput: class, new()
		where TOutput: class, new()
	{
		private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		#region Constructors

		protected XmlProtocol(ProtocolInfo protocolInfo)
		{
			// ProtocolInfo is required because CanRead, the warning log and the factory's
			// extension matching all read it.
			if (protocolInfo == null)
			{
				throw new ArgumentNullException("protocolInfo");
			}

			ProtocolInfo = protocolInfo;
		}

		#endregion
		#region Properties

		/// <summary>
		/// Informacie o protokole.
		/// </summary>
		public ProtocolInfo ProtocolInfo { get; private set; }

		#endregion
		#region Methods

		/// <summary>
		/// Zvaliduje vstupny subor.
		/// </summary>
		public ValidationResult ValidateInput(TextReader input)
		{
			if (input == null)
			{
				throw new ArgumentNullException("input");
			}

			// Schema streams are created afresh on every call from InputSchemaNames and handed to
			// the serializer together with the input.
			var schemaStreams = GetSchemaStreams(InputSchemaNames);
			var serializer = new XmlProtocolSerializer();
			return serializer.Validate(input, schemaStreams);
		}

		/// <summary>
		/// Zvaliduje vystupny subor.
		/// </summary>
		public ValidationResult ValidateOutput(TextReader output)
		{
			if (output == null)
			{
				throw new ArgumentNullException("output");
			}

			// Same as input validation, but with OutputSchemaNames.
			var schemaStreams = GetSchemaStreams(OutputSchemaNames);
			var serializer = new XmlProtocolSerializer();
			return serializer.Validate(output, schemaStreams);
		}

		/// <summary>
		/// Deserializuje vstupny subor.
		/// </summary>
		public TInput DeserializeInput(TextReader reader, bool validate = false)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			TInput input;
			var serializer = new XmlProtocolSerializer();

			// ak nie je vyzadovana validacia, nevytvarame stream so schemami
			if (validate == false)
			{
				// Without validation, no schema streams are opened and the serializer only
				// deserializes.
				return serializer.Deserialize<TInput>(reader);
			}

			// deserializuj a over validitu voci schemam
			var schemaStreams = GetSchemaStreams(InputSchemaNames);
			var result = serializer.Deserialize(reader, schemaStreams, out input);

			// An invalid document throws ValidationException carrying the full result, so with
			// validate set a value is returned only when the result is valid.
			if (result.IsValid == false)
			{
				throw new ValidationException(result);
			}

			return input;
		}

		/// <summary>
		/// Deserializuje vystupny subor.
		/// </summary>
		public TOutput DeserializeOutput(TextReader reader, bool validate = false)
		{
			if (reader == null)
			{
				throw new ArgumentNullException("reader");
			}

			TOutput output;
			var serializer = new XmlProtocolSerializer();

			// ak nie je vyzadovana validacia, nevytvarame stream so schemami
			if (validate == false)
			{
				return serializer.Deserialize<TOutput>(reader);
			}

			// deserializuj a over validitu voci schemam
			var schemaStreams = GetSchemaStreams(OutputSchemaNames);
			// Mirrors the input path, using OutputSchemaNames and TOutput.
			var result = serializer.Deserialize(reader, schemaStreams, out output);

			if (result.IsValid == false)
			{
				throw new ValidationException(result);
			}

			return output;
		}

		/// <summary>
		/// Konvertuje vstupny subor na Solnonix.
		/// </summary>
		public void ConvertInputToSolnonix(TextReader input, TextWriter output)
		{
			if (input == null)
			{
				throw new ArgumentNullException("input");
			}

			if (output == null)
			{
				throw new ArgumentNullException("output");
			}

			// pretoze solnonix je najaktulnejsi protokol, nemusi sa konvertovat
			// iba prepisujeme udaje zo vstupneho suboru do vystupneho
			output.Write(input.ReadToEnd());
			// Flush pushes buffered text to the writer's target. Neither the reader nor the writer
			// is closed, so the caller keeps ownership of both.
			output.Flush();
		}

		/// <summary>
		/// Konvertuje vystupny subor z Solnonix.
		/// </summary>
		public void ConvertSolnonixToOutput(TextReader input, TextWriter output)
		{
			if (input == null)
			{
				throw new ArgumentNullException("input");
			}

			if (output == null)
			{
				throw new ArgumentNullException("output");
			}

			// pretoze solnonix je najaktulnejsi protokol, nemusi sa konvertovat
			// iba prepisujeme udaje zo vstupneho suboru do vystupneho
			output.Write(input.ReadToEnd());
			// Same pass-through copy as ConvertInputToSolnonix, in the other direction.
			output.Flush();
		}

		/// <summary>
		/// Urci ci je mozne spracovat subor zadany v kniznici.
		/// </summary>
		public bool CanRead(TextReader input)
		{
			try
			{
				// XPathDocument reads the whole input, so the reader is spent afterwards and
				// another check needs a new one.
				var xpathDocument = new XPathDocument(input);
				var navigator = xpathDocument.CreateNavigator();
				var node = navigator.SelectSingleNode(VersionXPath);
				
				// A document without the version node does not belong to this protocol.
				if (node == null)
				{
					return false;
				}

				// The match is an exact string comparison: a node value "3.1" matches Version
				// "3.1", while "3.10" or " 3.1" does not.
				return node.Value == ProtocolInfo.Version;
			}
			catch (Exception ex)
			{
				// Failures such as malformed XML are logged as a warning and reported as
				// unreadable. This lets probing many protocols over one file carry on past an
				// unreadable one.
				_log.Warn($"Error occured while testing file for protocol {ProtocolInfo.Type} version {ProtocolInfo.Version}", ex);
				return false;
			}
		}

		/// <summary>
		/// Serializuje udaje vystupu vystupneho protokolu do zadaneho XML zapisovaca.
		/// </summary>
		public virtual void SerializeOutput(TextWriter writer, TOutput output)
		{
			var serializer = new XmlProtocolSerializer();
			// The method is virtual so subclasses can replace it; the base simply delegates to a
			// new XmlProtocolSerializer.
			serializer.Serialize(writer, output);
		}

		/// <summary>
		/// Serializuje udaje vstupu vystupneho protokolu do zadaneho XML zapisovaca.
		/// </summary>
		public virtual void SerializeInput(TextWriter writer, TInput input)
		{
			var serializer = new XmlProtocolSerializer();
			serializer.Serialize(writer, input);
		}

		/// <summary>
		/// Vytvori report pre vstup protokolu.
		/// </summary>
		public virtual ProtocolReport GetInputProtocolReport(TextReader reader)
		{
			var data = reader.ReadToEnd();
			var report = CreateProtocolReportForInput(data);
			// The text is read once and shared. The subclass's CreateProtocolReportForInput builds
			// the report first, then FillProtocolReportForInput overwrites its Operations from the
			// same XML, replacing any operations the subclass set.
			FillProtocolReportForInput(data, report);
			return report;
		}

		/// <summary>
		/// Vytvori report na zaklade protokolu.
		/// </summary>
		public virtual ProtocolReport GetOutputProtocolReport(TextReader reader)
		{
			var data = reader.ReadToEnd();
			var report = CreateProtocolReportForOutput(data);
			FillProtocolReportForOutput(data, report);
			// Output reports follow the same create-then-fill order, using the output variants.
			return report;
		}

		/// <summary>
		/// Vytvori report na zaklade protokolu.
		/// </summary>
		public virtual OperationInfo[] GetInputProtocolOperations(TextReader reader, OperationTypeEnum[] operationType)
		{
			ProtocolReport report = null;
			
			try
			{
				var data = reader.ReadToEnd();
				report = CreateProtocolReportForInput(data);
				FillProtocolReportForInput(data, report);
			}
			catch (Exception ex)
			{
				// The exception is written to the console and rethrown unchanged, so callers still
				// see the original failure.
				Console.WriteLine(ex);
				throw;
			}


			// A missing report or an empty operations list yields an empty array, not null.
			if (report == null || report.Operations == null || report.Operations.Length == 0)
			{
				return new OperationInfo[0];
			}

			// Keeps only operations whose type appears in operationType. Asking for one type from
			// a report holding three kinds returns just that type, and an empty filter returns
			// nothing.
			return report.Operations.Where(x => operationType.Contains(x.OperationType)).ToArray();
		}

		protected abstract string[] InputSchemaNames { get; }

		protected abstract string[] OutputSchemaNames { get; }

		protected static readonly string xsdDefinitionNamespace;

		/// <summary>
		/// XPath pre verziu protokolu.
		/// </summary>
		protected abstract string VersionXPath { get; }

		/// <summary>
		/// Vytvori vystupny protokol.
		/// </summary>
		public abstract TOutput CreateOutput(TInput input, string generator);

		/// <summary>
		/// Vytvori subor na opakovanie sluzieb.
		/// </summary>
		public abstract string GetRepeatFile(TextReader input, TextReader output);

		/// <summary>
		/// Vytvori report pre vstupne udaje.
		/// </summary>
		public abstract ProtocolReport CreateProtocolReportForInput(string xml);

		/// <summary>
		/// Vytvori report pre vystupne udaje.
		/// </summary>
		public abstract ProtocolReport CreateProtocolReportForOutput(string xml);


		/// <summary>
		/// Vrati stream so zadanymi schemami.
		/// </summary>
		protected virtual Stream[] GetSchemaStreams(string[] schemaNames)
		{
			if (schemaNames == null)
			{
				throw new ArgumentNullException("schemaNames");
			}

			// The array has one slot per name, in the same order.
			var schemaStreams = new Stream[schemaNames.Length];

			// GetExecutingAssembly returns the assembly containing this base class, so schemas
			// must be embedded there even for subclasses declared elsewhere. A name with no
			// matching resource leaves null in its slot.
			var asm = Assembly.GetExecutingAssembly();
			for (int i = 0; i < schemaNames.Length; i++)
			{
				schemaStreams[i] = asm.GetManifestResourceStream(schemaNames[i]);
			}

			return schemaStreams;
		}

		protected void FillProtocolReportForInput(string xml, ProtocolReport report)
		{
			var document = new XmlDocument();
			// LoadXml throws XmlException on malformed text, and the exception propagates to the
			// report methods.
			document.LoadXml(xml);

			var searchOrders = CreateSearchOrders(document);
			var managementOrders = CreateManagementOrders(document);
			var serviceOrders = CreateServiceOrders(document);

			var allOperations = new List<OperationInfo>();

			// Operations are listed with search orders first, then management orders, then service
			// orders.
			allOperations.AddRange(searchOrders);
			allOperations.AddRange(managementOrders);
			allOperations.AddRange(serviceOrders);

			report.Operations = allOperations.ToArray();
		}

		protected void FillProtocolReportForOutput(string xml, ProtocolReport report)
		{
			var document = new XmlDocument();
			document.LoadXml(xml);

			var managementResponses = new List<OperationInfo>();
			var serviceResponses = new List<OperationInfo>();
			var searchResponses = new List<OperationInfo>();

			//Stiahnutie spisu
			var getCasesExist = SolnonixXml.FillGetCases(document.SelectNodes("//ManagementResponse"), managementResponses);

			// When FillGetCases returns true, the report keeps only what it added, and the other
			// response kinds are not read.
			if (!getCasesExist)
			{
				SolnonixXml.FillServiceResponse(document.SelectNodes("//ServiceResponse"), serviceResponses);
				SolnonixXml.FillManagementResponse(document.SelectNodes("//ManagementResponse"), managementResponses);
				SolnonixXml.FillSearchResponse(document.SelectNodes("//SearchResponse"), searchResponses);
			}

			var allOperations = new List<OperationInfo>();
			// Output operations are ordered as management responses, then service responses, then
			// search responses.
			allOperations.AddRange(managementResponses);
			allOperations.AddRange(serviceResponses);
			allOperations.AddRange(searchResponses);

			report.Operations = allOperations.ToArray();

		}

		private static List<OperationInfo> CreateServiceOrders(XmlDocument xmlDocument)
		{
			var results = new List<OperationInfo>();

			// Each // XPath selects matching elements at any depth. Results accumulate in call
			// order, so cases come before suspensions, unsuspensions, information and monitor
			// conditions.
			SolnonixXml.FillCases(xmlDocument.SelectNodes("//AddCase"), results);
			SolnonixXml.FillCases(xmlDocument.SelectNodes("//UpdateCase"), results);
			SolnonixXml.FillCases(xmlDocument.SelectNodes("//RemoveCase"), results);

			SolnonixXml.FillSuspend(xmlDocument.SelectNodes("//SuspendCase"), results);
			SolnonixXml.FillSuspend(xmlDocument.SelectNodes("//SuspendCaseObligation"), results);
			SolnonixXml.FillSuspend(xmlDocument.SelectNodes("//SuspendInformation"), results);

			SolnonixXml.FillUnsuspend(xmlDocument.SelectNodes("//UnsuspendCase"), results);
			SolnonixXml.FillUnsuspend(xmlDocument.SelectNodes("//UnsuspendCaseObligation"), results);
			SolnonixXml.FillUnsuspend(xmlDocument.SelectNodes("//UnsuspendInformation"), results);

			SolnonixXml.FillInformation(xmlDocument.SelectNodes("//AddInformation"), results);
			SolnonixXml.FillInformation(xmlDocument.SelectNodes("//UpdateInformation"), results);
			SolnonixXml.FillInformation(xmlDocument.SelectNodes("//RemoveInformation"), results);

			SolnonixXml.FillMonitorCondition(xmlDocument.SelectNodes("//AddMonitorCondition"), results);
			SolnonixXml.FillMonitorCondition(xmlDocument.SelectNodes("//UpdateMonitorCondition"), results);
			SolnonixXml.FillMonitorCondition(xmlDocument.SelectNodes("//RemoveMonitorCondition"), results);

			return results;
		}

		private static List<OperationInfo> CreateManagementOrders(XmlDocument xmlDocument)
		{
			var results = new List<OperationInfo>();

			// These helpers receive the whole document and an element name rather than a
			// preselected node list.
			SolnonixXml.FillManagementOrder(xmlDocument, "GetCases", results);
			SolnonixXml.FillManagementOrder(xmlDocument, "ChangeCaseOwner", results);
			SolnonixXml.FillManagementOrder(xmlDocument, "ChangeInformationOwner", results);
			SolnonixXml.FillManagementOrder(xmlDocument, "GetMonitorConditions", results);

			return results;
		}

		private static List<OperationInfo> CreateSearchOrders(XmlDocument xmlDocument)
		{
			var results = new List<OperationInfo>();

			//Vstupy pre dotazovaciu sluzbu register 
			SolnonixXml.FillSearchLegalPerson(xmlDocument.SelectNodes("//SearchLegalPerson"), results);
			// Results keep this order: legal person, consumer and document searches, followed by
			// SearchMe and SearchRegistry.
			SolnonixXml.FillSearchConsumer(xmlDocument.SelectNodes("//SearchConsumer"), results);
			SolnonixXml.FillSearchDocument(xmlDocument.SelectNodes("//SearchDocument"), results);

			//Vstupy pre dotazovaciu sluzbu ME a SR
			SolnonixXml.FillSearch(xmlDocument.SelectNodes("//SearchMe"), results);
			SolnonixXml.FillSearch(xmlDocument.SelectNodes("//SearchRegistry"), results);

			return results;
		}

		#endregion
	}
}
