/*
 * Plugs the SOLNONIX 3.1 document types into the generic XML protocol base. It names the embedded
 * XSD resources and the version XPath that the base reads, and it builds fresh output documents.
 * It also produces a repeat file that keeps only the orders not yet answered successfully, and it
 * summarises input and output files as protocol reports. The repeat file and both reports re-read
 * raw XML through DeserializeInput and DeserializeOutput before working on typed objects, so
 * callers pass text readers or strings rather than parsed documents.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Validators;
using FluentValidation;
using FluentValidation.Results;


namespace CALRAZO.Protocols.Solnonix_3_1
{
	/// <summary>
	/// Binds the generic XML reader and writer to the SolnonixInput and SolnonixOutput types and reports
	/// itself as SOLNONIX 3.1 with the "xml" extension.
	/// </summary>
	public class Protocol : XmlProtocol<SolnonixInput, SolnonixOutput>, IProtocol
	{
		#region Constants

		/// <summary>
		/// Resource names of the XSD files; the input and output schema lists below each pair their
		/// own schema with the common one.
		/// </summary>
		public const string COMMON_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._3._1.Schema.Definition.solnonixCommon.xsd";
		public const string INPUT_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._3._1.Schema.Definition.solnonixInput.xsd";
		public const string OUTPUT_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._3._1.Schema.Definition.solnonixOutput.xsd";

		/// <summary>
		/// Selects the version attribute of the root element whatever the root is called, for
		/// example version="3.1" on the Output root written by SolnonixOutput.
		/// </summary>
		public const string VERSION_XPATH = "/*/@version";

		#endregion // Constants

		#region Constructors

		public Protocol() : base(new ProtocolInfo("SOLNONIX", "3.1", "xml"))
		{
		}

		#endregion // Constructors

		#region Overrides

		/// <summary> EN: Input Schema </summary>
		protected override string[] InputSchemaNames
		{
			get { return new string[] { INPUT_SCHEMA, COMMON_SCHEMA }; }
		}

		/// <summary> EN: Output Schema </summary>
		protected override string[] OutputSchemaNames
		{
			get { return new string[] { OUTPUT_SCHEMA, COMMON_SCHEMA }; }
		}

		/// <summary> EN: Version XPath </summary>
		protected override string VersionXPath
		{
			get { return VERSION_XPATH; }
		}
		/// <summary>
		/// EN: Create Output object
		/// </summary>
		public override SolnonixOutput CreateOutput(SolnonixInput input, string generator)
		{
			// Version is taken from ProtocolInfo and replaces the value set by the SolnonixOutput
			// constructor.
			SolnonixOutput output = new SolnonixOutput() { Version = ProtocolInfo.Version, Generator = generator };
			// With a null input, FileName stays null and Started keeps default(DateTime); Started
			// has no Specified flag, so it is still written.
			if (input != null)
			{
				output.FileName = input.FileName;
				// Local time of creation, not UTC.
				output.Started = DateTime.Now;
			}
			return output;
		}
		/// <summary>
		/// EN: Get repeat file from output
		/// </summary>
		public override string GetRepeatFile(TextReader input, TextReader output)
		{
			SolnonixInput solnonixInput = DeserializeInput(input, false);
			SolnonixOutput solnonixOutput = DeserializeOutput(output, false);
			// Each known order kind is filtered the same way; any other Item kind is serialized
			// back unchanged.
			if (solnonixInput.Item is InformationManagementOrders)
			{
				// A null Order array is treated as empty, so the result then carries an empty
				// Order array.
				List<InformationManagementOrder> orders = new List<InformationManagementOrder>((solnonixInput.Item as InformationManagementOrders).Order ?? new InformationManagementOrder[0]);
				foreach (var item in solnonixOutput.InformationManagement.Where(i => i.Status == ResponseStatusEnum.Success))
				{
					// RemoveAll drops every input order with that Id, duplicates included.
					// Example: input orders A, B and C, with A answered Success and B with another
					// status, leave B and C in the repeat file.
					orders.RemoveAll(i => i.Id == item.Id);
				}
				// A new wrapper replaces the original Item; the other input fields keep their
				// deserialized values.
				solnonixInput.Item = new InformationManagementOrders() { Order = orders.ToArray() };
			}
			else if (solnonixInput.Item is MonitorManagementOrders)
			{
				List<MonitorManagementOrder> orders = new List<MonitorManagementOrder>((solnonixInput.Item as MonitorManagementOrders).Order ?? new MonitorManagementOrder[0]);
				foreach (var item in solnonixOutput.MonitorConditionManagement.Where(i => i.Status == ResponseStatusEnum.Success))
				{
					orders.RemoveAll(i => i.Id == item.Id);
				}
				solnonixInput.Item = new MonitorManagementOrders() { Order = orders.ToArray() };
			}
			else if (solnonixInput.Item is SearchManagementOrders)
			{
				List<SearchManagementOrder> orders = new List<SearchManagementOrder>((solnonixInput.Item as SearchManagementOrders).Order ?? new SearchManagementOrder[0]);
				foreach (var item in solnonixOutput.SearchManagement.Where(i => i.Status == ResponseStatusEnum.Success))
				{
					orders.RemoveAll(i => i.Id == item.Id);
				}
				solnonixInput.Item = new SearchManagementOrders() { Order = orders.ToArray() };
			}
			// The filtered document is serialized back to a string, which is the repeat file
			// content.
			using (StringWriter sw = new StringWriter())
			{
				SerializeInput(sw, solnonixInput);
				sw.Flush();
				return sw.ToString();
			}
		}
		/// <summary>
		/// EN: Create Protocol report for input
		/// </summary>
		public override ProtocolReport CreateProtocolReportForInput(string xml)
		{
			var input = DeserializeInput(new StringReader(xml), false);
			int orderCount = 0;
			// Only the order count is reported for input, and success and fail counts are passed
			// as null; unknown Item kinds and missing Order arrays count as zero.
			if (input.Item is InformationManagementOrders)
			{
				orderCount = (input.Item as InformationManagementOrders).Order == null ? 0 : (input.Item as InformationManagementOrders).Order.Length;
			}
			else if (input.Item is MonitorManagementOrders)
			{
				orderCount = (input.Item as MonitorManagementOrders).Order == null ? 0 : (input.Item as MonitorManagementOrders).Order.Length;
			}
			else if (input.Item is SearchManagementOrders)
			{
				orderCount = (input.Item as SearchManagementOrders).Order == null ? 0 : (input.Item as SearchManagementOrders).Order.Length;
			}
			return new ProtocolReport(
				orderCount,
				null,
				null
			);
		}
		/// <summary>
		/// EN: Create Protocol report for output
		/// </summary>
		public override ProtocolReport CreateProtocolReportForOutput(string xml)
		{
			var output = DeserializeOutput(new StringReader(xml), false);
			// A fatal error takes priority: the report then carries the code as text (code 12
			// becomes "12") and the message, and the counters are not read.
			if(output.FatalError!= null)
			{
				return new ProtocolReport(output.FatalError.Code.ToString(), output.FatalError.Message);
			}
			else
			{
				// Otherwise the counts come straight from the orderCount, successCount and
				// failCount attributes of the root.
				return new ProtocolReport(output.OrderCount, output.SuccessCount, output.FailCount);
			}
		}
		#endregion // Overrides
	}
}
