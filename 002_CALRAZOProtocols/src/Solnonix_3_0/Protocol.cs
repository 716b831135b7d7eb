/*
 * Turns SOLNONIX 3.0 input and output XML into order reports and resubmission files, on top of the
 * XmlProtocol base, which is handed the schema names and version XPath declared here.
 * GetRepeatFile reads an input document together with the output produced for it. It writes the
 * input back holding only the orders that got no successful response. The two report methods count
 * orders: for input, the order array of whichever order collection the root holds; for output, the
 * count attributes, or the fatal error instead when one is present. CreateOutput starts an output
 * document stamped with version, generator and source file name.
 */
using System;
using System.Linq;
using CALRAZO.Protocols.Solnonix_3_0.Schema.Common;
using Input = CALRAZO.Protocols.Solnonix_3_0.Schema.Input;
using CALRAZO.Protocols.Solnonix_3_0.Schema.Input;
using CALRAZO.Protocols.Solnonix_3_0.Schema.Output;
using Output = CALRAZO.Protocols.Solnonix_3_0.Schema.Output;

namespace CALRAZO.Protocols.Solnonix_3_0
{
    /// <summary>
    /// Adapter for the SOLNONIX 3.0 XML exchange. It validates against the paired schemas, builds
    /// response shells, counts orders for reports, and builds the resubmission (repeat) file.
    /// </summary>
    public class Protocol : XmlProtocol<CALRAZO.Protocols.Solnonix_3_0.Schema.Input.SolnonixInput, CALRAZO.Protocols.Solnonix_3_0.Schema.Output.SolnonixOutput>, IProtocol
    {
        /// <summary>
        /// Names of the three schema definitions; the common schema is paired with both the input
        /// and the output schema in the properties below.
        /// </summary>
        public const string COMMON_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._3._0.Schema.Definition.solnonixCommon.xsd";
        public const string INPUT_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._3._0.Schema.Definition.solnonixInput.xsd";
        public const string OUTPUT_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._3._0.Schema.Definition.solnonixOutput.xsd";
        /// <summary>
        /// Selects the version attribute of the document's root element, whatever that element is
        /// called.
        /// </summary>
        public const string VERSION_XPATH = "/*/@version";

        /// <summary>
        /// Identifies the protocol as SOLNONIX 3.0 over xml; CreateOutput copies this version into
        /// every output it builds.
        /// </summary>
        public Protocol()
            : base(new ProtocolInfo("SOLNONIX", "3.0", "xml"))
        {
        }

        /// <summary>
        /// Input schema followed by the shared common schema; a new array is built on each read, so
        /// a caller changing it cannot alter the list.
        /// </summary>
        protected override string[] InputSchemaNames { get { return new[] { INPUT_SCHEMA, COMMON_SCHEMA }; } }

        protected override string[] OutputSchemaNames { get { return new[] { OUTPUT_SCHEMA, COMMON_SCHEMA }; } }

        protected override string VersionXPath { get { return VERSION_XPATH; } }

        /// <summary>
        /// The version always comes from ProtocolInfo, overriding the "3.0" set by the SolnonixOutput
        /// constructor. FileName and Started are filled only when an input is given. With a null
        /// input, Started stays at default(DateTime), and it is still written, because it has no
        /// Specified flag.
        /// </summary>
        public override SolnonixOutput CreateOutput(SolnonixInput input, string generator)
        {
            SolnonixOutput output = new CALRAZO.Protocols.Solnonix_3_0.Schema.Output.SolnonixOutput
                                     {
                                         Version = ProtocolInfo.Version,
                                         Generator = generator
                                     };
            if (input != null)
            {
                output.FileName = input.FileName;
                // DateTime.Now is local time, and that value becomes the started attribute.
                output.Started = DateTime.Now;
            }
            return output;
        }

        /// <summary>
        /// Deserializes both documents, removes from the input every order whose Id matches a
        /// response with Success status, and serializes the rest. Example: input orders 1, 2 and 3
        /// with responses 1 Success and 2 failed give a file holding orders 2 and 3. An input whose
        /// item is none of the three order collections is re-serialized unchanged.
        /// </summary>
        public override string GetRepeatFile(System.IO.TextReader input, System.IO.TextReader output)
        {
            var inputInformation = DeserializeInput(input, false);
            var outputInformation = DeserializeOutput(output, false);
            if (inputInformation.Item is Input.InformationManagementOrders)
            {
                // Copied into a list so orders can be removed; a null Order array is treated as
                // empty, giving an empty Order array rather than null in the result.
                var inputOrders =
                    new System.Collections.Generic.List<Input.InformationManagementOrder>(
                        (inputInformation.Item as Input.InformationManagementOrders)
                        .Order ?? new Input.InformationManagementOrder[0]);
                foreach (var managementOrderResponse in
                    outputInformation.InformationManagement.Where(
                        i => i.Status == ResponseStatusEnum.Success))
                {
                    // RemoveAll drops every input order sharing that Id, so duplicated Ids all go
                    // on one successful response.
                    inputOrders.RemoveAll(i => i.Id == managementOrderResponse.Id);
                }

                // A fresh collection object holding only the remaining orders replaces the
                // original item.
                inputInformation.Item = new Input.InformationManagementOrders
                                            {
                                                Order = inputOrders.ToArray()
                                            };
            }
            else if (inputInformation.Item is Input.MonitorManagementOrders)
            {
                var inputOrders =
                    new System.Collections.Generic.List<Input.MonitorManagementOrder>(
                        (inputInformation.Item as Input.MonitorManagementOrders)
                        .Order ?? new Input.MonitorManagementOrder[0]);
                // Monitor orders are matched against the MonitorConditionManagement responses by
                // the same Id and Success rule.
                foreach (var managementOrderResponse in
                    outputInformation.MonitorConditionManagement.Where(
                        i => i.Status == ResponseStatusEnum.Success))
                {
                    inputOrders.RemoveAll(i => i.Id == managementOrderResponse.Id);
                }

                inputInformation.Item = new Input.MonitorManagementOrders
                                            {
                                                Order = inputOrders.ToArray()
                                            };
            }
            else if (inputInformation.Item is Input.SearchManagementOrders)
            {
                var inputOrders =
                    new System.Collections.Generic.List<Input.SearchManagementOrder>(
                        (inputInformation.Item as Input.SearchManagementOrders)
                        .Order ?? new Input.SearchManagementOrder[0]);
                // Search responses carry their status on the nested Order, so each response is
                // projected to it before filtering on Success.
                foreach (var managementOrderResponse in
                    outputInformation.SearchManagement.Select(r => r.Order).Where(
                        i => i.Status == ResponseStatusEnum.Success))
                {
                    inputOrders.RemoveAll(i => i.Id == managementOrderResponse.Id);
                }

                inputInformation.Item = new Input.SearchManagementOrders
                                            {
                                                Order = inputOrders.ToArray()
                                            };
            }

            // Serializes the possibly trimmed input back to a string through the base class's
            // input serializer.
            using (System.IO.StringWriter writer = new System.IO.StringWriter())
            {
                this.SerializeInput(writer, inputInformation);
                writer.Flush();
                return writer.ToString();
            }
        }

        /// <summary>
        /// Only the three order-collection kinds are counted; any other root item gives 0, and so
        /// does a null Order array. Success and fail counts are passed as null because an input
        /// file carries no results.
        /// </summary>
        public override ProtocolReport CreateProtocolReportForInput(string xml)
        {
            var input = DeserializeInput(new System.IO.StringReader(xml), false);
            int reports = 0;
            if (input.Item is Input.InformationManagementOrders)
            {
                reports = ((input.Item as Input.InformationManagementOrders).Order ?? new Input.InformationManagementOrder[0]).Length;
            }
            else if (input.Item is Input.MonitorManagementOrders)
            {
                reports = ((input.Item as Input.MonitorManagementOrders).Order ?? new Input.MonitorManagementOrder[0]).Length;
            }
            else if (input.Item is Input.SearchManagementOrders)
            {
                reports = ((input.Item as Input.SearchManagementOrders).Order ?? new Input.SearchManagementOrder[0]).Length;
            }

            return new ProtocolReport(reports, null, null);
        }

        /// <summary>
        /// A fatal error takes precedence over the counts; its numeric code is turned into text
        /// even when the code attribute was absent, in which case it reads 0. Otherwise the
        /// orderCount, successCount and failCount attributes are reported as written.
        /// </summary>
        public override ProtocolReport CreateProtocolReportForOutput(string xml)
        {
            var output = DeserializeOutput(new System.IO.StringReader(xml), false);
            if (output.FatalError != null)
            {
                return new ProtocolReport(output.FatalError.Code.ToString(), output.FatalError.Message);
            }
            return new ProtocolReport(output.OrderCount, output.SuccessCount, output.FailCount);
        }
    }
}
