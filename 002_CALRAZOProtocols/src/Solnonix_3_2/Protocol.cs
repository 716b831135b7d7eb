/*
 * Plugs the SOLNONIX 3.2 batch format into the generic XML protocol base. It names the embedded
 * schema resources used to validate requests and responses and the XPath that locates the version
 * attribute. It also builds typed SolnonixOutput responses. GetRepeatFile pairs an input batch
 * with its output and rebuilds an input that keeps only the orders not answered with success, so a
 * rerun resends just those. The two report methods parse raw XML and either count orders or
 * surface a fatal error carried by the output.
 */
namespace CALRAZO.Protocols.Solnonix_3_2
{
    using CALRAZO.Protocols.Solnonix_3_2.Schema;
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Input;
    using CALRAZO.Protocols.Solnonix_3_2.Schema.Output;
    using System;
    using System.IO;
    using System.Linq;

    /// <summary>
    /// Protocol for SOLNONIX 3.2 batch files, with SolnonixInput as the request root and SolnonixOutput as
    /// the response root.
    /// </summary>
    public class Protocol : XmlProtocol<Schema.SolnonixInput, Schema.SolnonixOutput>, IProtocol
    {
        /// <summary>
        /// Shared definitions used by both sides. Each schema list below names it after its own
        /// root schema.
        /// </summary>
        public const string COMMON_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._3._2.Schema.Definition.solnonixCommon.xsd";

        public const string INPUT_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._3._2.Schema.Definition.solnonixInput.xsd";

        public const string OUTPUT_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._3._2.Schema.Definition.solnonixOutput.xsd";

        /// <summary>
        /// Selects the version attribute of whichever element is the root, so one path serves both
        /// Input and Output documents.
        /// </summary>
        public const string VERSION_XPATH = "/*/@version";

        /// <summary>
        /// Registers the protocol with the values SOLNONIX, 3.2 and xml. CreateOutput copies the
        /// version from this info into each response.
        /// </summary>
        public Protocol()
            : base(new ProtocolInfo("SOLNONIX", "3.2", "xml"))
        {
        }

        protected override string[] InputSchemaNames
        {
            get { return new[] { INPUT_SCHEMA, COMMON_SCHEMA }; }
        }

        protected override string[] OutputSchemaNames
        {
            get { return new[] { OUTPUT_SCHEMA, COMMON_SCHEMA }; }
        }

        protected override string VersionXPath
        {
            get { return VERSION_XPATH; }
        }

        public override SolnonixOutput CreateOutput(SolnonixInput input, string generator)
        {
            // The version comes from ProtocolInfo, so it reads 3.2 here, matching the
            // SolnonixOutput constructor default.
            var output = new SolnonixOutput { Version = ProtocolInfo.Version, Generator = generator };

            // With a null input, FileName stays null and Started keeps its default DateTime value.
            if (input != null)
            {
                output.FileName = input.FileName;
                // Local time, not UTC, is stamped as the start of processing.
                output.Started = DateTime.Now;
            }

            return output;
        }

        public override string GetRepeatFile(TextReader input, TextReader output)
        {
            var inputData = DeserializeInput(input, false);
            var outputData = DeserializeOutput(output, false);

            // Each branch removes every input order whose Id matches an output order with Success
            // status, so failed or unanswered orders remain. For example, inputs A, B, C with
            // output A success and B failure leave B and C. An Item of any other type is
            // serialized back unchanged.
            if (inputData.Item is InformationManagementOrders)
            {
                // A null Order array is treated as empty, so the list and the rebuilt wrapper
                // always exist.
                var inputList = ((inputData.Item as InformationManagementOrders).Order ?? new InformationManagementOrder[0]).ToList();
                foreach (var item in outputData.InformationManagement.Where(i => i.Status == ResponseStatusEnum.Success))
                {
                    inputList.RemoveAll(i => i.Id == item.Id);
                }
                // The new wrapper is built with only Order set, holding the remaining orders in
                // their original sequence.
                inputData.Item = new InformationManagementOrders { Order = inputList.ToArray() };
            }
            else if (inputData.Item is MonitorManagementOrders)
            {
                var inputList = ((inputData.Item as MonitorManagementOrders).Order ?? new MonitorManagementOrder[0]).ToList();
                foreach (var item in outputData.MonitorConditionManagement.Where(i => i.Status == ResponseStatusEnum.Success))
                {
                    inputList.RemoveAll(i => i.Id == item.Id);
                }
                inputData.Item = new MonitorManagementOrders { Order = inputList.ToArray() };
            }
            else if (inputData.Item is SearchManagementOrders)
            {
                var inputList = ((inputData.Item as SearchManagementOrders).Order ?? new SearchManagementOrder[0]).ToList();
                foreach (var item in outputData.SearchManagement.Where(i => i.Status == ResponseStatusEnum.Success))
                {
                    inputList.RemoveAll(i => i.Id == item.Id);
                }
                inputData.Item = new SearchManagementOrders { Order = inputList.ToArray() };
            }

            // The filtered tree is serialized back to XML text, and that text is the returned
            // repeat file.
            using (var writer = new StringWriter())
            {
                SerializeInput(writer, inputData);
                writer.Flush();
                return writer.ToString();
            }
        }

        public override ProtocolReport CreateProtocolReportForInput(string xml)
        {
            var input = DeserializeInput(new StringReader(xml), false);

            // The count stays 0 for an Item of any other type or when the Order array is null.
            var count = 0;
            if (input.Item is InformationManagementOrders)
            {
                count = (input.Item as InformationManagementOrders).Order?.Length ?? 0;
            }
            else if (input.Item is MonitorManagementOrders)
            {
                count = (input.Item as MonitorManagementOrders).Order?.Length ?? 0;
            }
            else if (input.Item is SearchManagementOrders)
            {
                count = (input.Item as SearchManagementOrders).Order?.Length ?? 0;
            }

            // An input only yields its order count; the success and fail slots are passed as null.
            return new ProtocolReport(count, null, null);
        }

        public override ProtocolReport CreateProtocolReportForOutput(string xml)
        {
            var output = DeserializeOutput(new StringReader(xml), false);
            // A fatal error replaces the counts: the report gets the error code as text and its
            // message.
            if (output.FatalError != null)
            {
                return new ProtocolReport(output.FatalError.Code.ToString(), output.FatalError.Message);
            }
            else
            {
                // Counts come from the orderCount, successCount and failCount attributes, not from
                // counting Order elements.
                return new ProtocolReport(output.OrderCount, output.SuccessCount, output.FailCount);
            }
        }
    }
}
