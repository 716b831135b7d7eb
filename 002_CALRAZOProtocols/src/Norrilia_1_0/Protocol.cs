/*
 * Binds the Norrilia 1.0 XML format to the shared XmlProtocol base. It gives the base the schema
 * names and the version XPath, and it builds empty output documents. It rebuilds an input file
 * that leaves out orders already answered with success, and it sums up input or output XML into a
 * ProtocolReport. Listing operations is passed to the base only when the request asks for at least
 * one supported operation type. Every method that reads XML goes through DeserializeInput or
 * DeserializeOutput from the base. Each call works on its own documents, and the only shared state
 * is the static list of supported operations.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CALRAZO.Validators;
using CALRAZO.Protocols.Norrilia_1_0.Schema;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Input;
using CALRAZO.Protocols.Norrilia_1_0.Schema.Output;
using CALRAZO.Protocols.Common;

namespace CALRAZO.Protocols.Norrilia_1_0
{
    public class Protocol : XmlProtocol<NorriliaInput, NorriliaOutput>, IProtocol
    {
        /// <summary>
        /// The name, version and extension set here come back through ProtocolInfo, and
        /// CreateOutput copies ProtocolInfo.Version into every output it builds.
        /// </summary>
        public Protocol()
            : base(new ProtocolInfo(protocolName: "NORRILIA", version: "1.0", fileExtension: "xml"))
        {
        }

        /// <summary>
        /// The common schema is listed in both the input and the output schema sets, so definitions
        /// shared by both sides live in it.
        /// </summary>
        public const string COMMON_SCHEMA = "CALRAZO.Protocols.Protocols.Norrilia._1._0.Schema.Definition.norriliaCommon.xsd";

        public const string INPUT_SCHEMA = "CALRAZO.Protocols.Protocols.Norrilia._1._0.Schema.Definition.norriliaInput.xsd";

        public const string OUTPUT_SCHEMA = "CALRAZO.Protocols.Protocols.Norrilia._1._0.Schema.Definition.norriliaOutput.xsd";

        /// <summary>
        /// Reads the version attribute of the root element whatever the root is called, so the same
        /// path serves both Input and Output documents.
        /// </summary>
        public const string VERSION_XPATH = "/*/@version";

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

        /// <summary>
        /// Version and generator are always set. FileName and Started are copied or stamped only
        /// when an input is given; with a null input they keep their defaults (null and the default
        /// DateTime).
        /// </summary>
        public override NorriliaOutput CreateOutput(NorriliaInput input, string generator)
        {
            var output = new NorriliaOutput
            {
                Version = ProtocolInfo.Version,
                Generator = generator
            };

            if (input != null)
            {
                output.FileName = input.FileName;

                output.Started = DateTimeProvider.Now;
            }

            return output;
        }

        /// <summary>
        /// Only these operation types allow GetInputProtocolOperations to ask the base for
        /// operations.
        /// </summary>
        private static readonly List<OperationTypeEnum> _supportedOperations = new List<OperationTypeEnum>
        {
            OperationTypeEnum.AddInformation,
            OperationTypeEnum.UpdateInformation,
            OperationTypeEnum.RemoveInformation,
            OperationTypeEnum.GetInformation
        };

        /// <summary>
        /// Both documents are validated on reading. Example: input orders with Ids 1, 2 and 3, and
        /// output responses with 1 as Success and 2 with another status, give a repeat file holding
        /// orders 2 and 3. Input whose Item is not InformationManagementOrders is written back
        /// unchanged. The root attributes of the input are kept, because the same object is
        /// serialized again.
        /// </summary>
        public override string GetRepeatFile(TextReader input, TextReader output)
        {
            var inputObject = DeserializeInput(input, validate: true);
            var outputObject = DeserializeOutput(output, validate: true);
            if (inputObject.Item is InformationManagementOrders)
            {
                // A missing OrderList is treated as empty, so the result is an empty order list
                // rather than an exception.
                var orderList = new List<InformationManagementOrder>((inputObject.Item as InformationManagementOrders).OrderList ?? new InformationManagementOrder[0]);
                foreach (var informationManagementOrderResponse in outputObject.InformationManagement.Where(i => i.Status == ResponseStatusEnum.Success))
                {
                    // RemoveAll drops every order with that Id, so duplicate Ids in the input are
                    // all removed by one successful response.
                    orderList.RemoveAll(i => i.Id == informationManagementOrderResponse.Id);
                }
                // A new wrapper is built with only OrderList set and stands in for the original
                // Item.
                inputObject.Item = new InformationManagementOrders { OrderList = orderList.ToArray() };
            }
            using (var sw = new StringWriter())
            {
                SerializeInput(sw, inputObject);
                sw.Flush();
                return sw.ToString();
            }
        }

        public override ProtocolReport CreateProtocolReportForInput(string xml)
        {
            // The input is read without schema validation. The count is the number of orders, and
            // it is 0 when the Item is not an order list or OrderList is absent.
            var inputObject = DeserializeInput(new StringReader(xml), validate: false);
            var count = 0;
            if (inputObject.Item is InformationManagementOrders)
            {
                count = (inputObject.Item as InformationManagementOrders).OrderList?.Length ?? 0;
            }
            return new ProtocolReport(orderCount: count);
        }

        public override ProtocolReport CreateProtocolReportForOutput(string xml)
        {
            // A fatal error wins over the counters. Otherwise the three counts come straight from
            // the root attributes and are not recounted from the Order elements.
            var outputObject = DeserializeOutput(new StringReader(xml), validate: true);
            if (outputObject.FatalError != null)
            {
                return new ProtocolReport(
                    outputObject.FatalError.Code.ToString(),
                    outputObject.FatalError.Message);
            }
            else
            {
                return new ProtocolReport(
                    orderCount: outputObject.OrderCount,
                    successCount: outputObject.SuccessCount,
                    failCount: outputObject.FailCount);
            }
        }

        public override OperationInfo[] GetInputProtocolOperations(TextReader reader, OperationTypeEnum[] operationType)
        {
            // A single overlap is enough. For example, a request for GetInformation plus an
            // unsupported type reaches the base with both types, and a request with no supported
            // type gets an empty array.
            if (_supportedOperations.Intersect(operationType).Any())
            {
                return base.GetInputProtocolOperations(reader, operationType);
            }

            return new OperationInfo[0];
        }
    }
}
