/*
 * Builds, reads and filters XML files for the SOLNONIX 1.2 protocol on top of the XmlProtocol
 * base, using the Schema types for input and output. CreateOutput starts an output header from an
 * input. The two report methods turn an input or output XML string into a ProtocolReport.
 * GetRepeatFile pairs each input order with the response at the same position in the output. It
 * keeps only the orders whose response IsFail judges as failed, and writes them back out as an
 * input document.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CALRAZO.Protocols.Solnonix_1_2.Schema;

namespace CALRAZO.Protocols.Solnonix_1_2
{
    public class Protocol : XmlProtocol<InputFile, OutputFile>, IProtocolGeneric<InputFile, OutputFile>, IProtocol
    {
        /// <summary>
        /// InputSchemaNames and OutputSchemaNames both return this one name, so input and output
        /// share a single schema.
        /// </summary>
        public const string SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._1._2.Schema.Definition.Transza.xsd";
        /// <summary>
        /// Selects the version attribute on a root element named File, the root element name that
        /// both InputFile and OutputFile map to.
        /// </summary>
        public const string VERSION_XPATH = "/File/@version";

        public Protocol() : base(new ProtocolInfo("SOLNONIX", "1.2", "xml")) { }

        protected override string[] InputSchemaNames => new[] { SCHEMA };

        protected override string[] OutputSchemaNames => new[] { SCHEMA };

        protected override string VersionXPath => VERSION_XPATH;

        /// <summary>
        /// Stamps the output with today's date (time part zero) and this protocol's version, and
        /// echoes client and number from the input. A null input leaves both null. Item is not set
        /// here.
        /// </summary>
        public override OutputFile CreateOutput(InputFile input, string generator)
        {
            var result = new OutputFile
            {
                date = DateTime.Today,
                version = ProtocolInfo.Version
            };
            if (input != null)
            {
                result.client = input.client;
                result.number = input.number;
            }
            return result;
        }

        /// <summary>
        /// Both readers are deserialized in full before any filtering. Header attributes of the
        /// input pass through unchanged. Example: three service orders whose responses are Success,
        /// Fail, Success give a file holding only the second service order.
        /// </summary>
        public override string GetRepeatFile(TextReader input, TextReader output)
        {
            var inputFile = DeserializeInput(input, false);
            var outputFile = DeserializeOutput(output, false);
            // The management and service lists are filtered independently, each against its own
            // response array, so their positions never mix.
            inputFile.Item.ManagementOrder = FilterSucceededManagementOrderTypes(inputFile.Item.ManagementOrder, outputFile.Item.ManagementResponse).ToArray();
            inputFile.Item.ServiceOrder = FilterSucceededServiceOrderTypes(inputFile.Item.ServiceOrder, outputFile.Item.ServiceResponse).ToArray();
            // The filtered InputFile goes back through the input serializer, so the result has the
            // input layout, not the output one.
            using (var sw = new StringWriter())
            {
                SerializeInput(sw, inputFile);
                sw.Flush();
                return sw.ToString();
            }
        }

        public override ProtocolReport CreateProtocolReportForInput(string xml)
        {
            var inputFile = DeserializeInput(new StringReader(xml), false);
            // A missing ServiceOrder or ManagementOrder list counts as zero. Example: 4 service
            // orders and no ManagementOrder elements give a report of 4.
            var fileOrderCount = (inputFile.Item.ServiceOrder ?? new ServiceOrderType[0]).Length;
            var managementOrderCount = (inputFile.Item.ManagementOrder ?? new ManagementOrderType[0]).Length;
            return new ProtocolReport(fileOrderCount + managementOrderCount);
        }

        public override ProtocolReport CreateProtocolReportForOutput(string xml)
        {
            var outputFile = DeserializeOutput(new StringReader(xml), false);
            // A FatalError takes precedence: only its code and message reach the report, and the
            // count fields are not read.
            if (outputFile.Item.Response.FatalError != null)
            {
                return new ProtocolReport(outputFile.Item.Response.FatalError.ErrorCode,
                    outputFile.Item.Response.FatalError.ErrorMessage);
            }
            // The counts are strings in the XML. Convert.ToInt32 turns a null string into 0 and
            // throws on text that is not a number or is beyond Int32 range.
            return new ProtocolReport(Convert.ToInt32(outputFile.Item.Response.OrderCount),
                successCount: Convert.ToInt32(outputFile.Item.Response.Success),
                failCount: Convert.ToInt32(outputFile.Item.Response.Fail));
        }

        /// <summary>
        /// Keeps each order whose response at the same index IsFail reports as failed. A null
        /// orders array gives an empty result. The responses array must be non-null and at least as
        /// long as orders, because it is indexed by each order's position.
        /// </summary>
        private IEnumerable<ManagementOrderType> FilterSucceededManagementOrderTypes(
            ManagementOrderType[] orders, 
            ManagementResponseType[] responses)
        {
            var result = new List<ManagementOrderType>();

            result.AddRange((orders ?? new ManagementOrderType[0]).Where((t, i) => IsFail(responses[i])));

            return result;
        }

        /// <summary>
        /// Applies the same positional pairing to ServiceOrder entries and ServiceResponse entries.
        /// </summary>
        private IEnumerable<ServiceOrderType> FilterSucceededServiceOrderTypes(
            ServiceOrderType[] orders,
            ServiceResponseType[] responses)
        {
            var result = new List<ServiceOrderType>();

            result.AddRange((orders ?? new ServiceOrderType[0]).Where((t, i) => IsFail(responses[i])));

            return result;
        }

        /// <summary>
        /// Returns true when the response body's Result is a FailType. The cast in each case
        /// follows ServiceResponseType's element table: the two monitor-condition names carry
        /// MonitorResponseType and the other ten carry SimpleResponseType. A name outside the
        /// switch falls to default and counts as failed, so its order is kept for repeating.
        /// </summary>
        private static bool IsFail(ServiceResponseType orderType)
        {
            switch (orderType.ItemElementName)
            {
                case ServiceResponseNames.UnsuspendCaseObligation:
                    return ((SimpleResponseType)orderType.Item).Result is FailType;
                case ServiceResponseNames.AddMonitorCondition:
                    return ((MonitorResponseType)orderType.Item).Result is FailType;
                case ServiceResponseNames.SuspendCaseObligation:
                    return ((SimpleResponseType)orderType.Item).Result is FailType;
                case ServiceResponseNames.StopMonitorCondition:
                    return ((MonitorResponseType)orderType.Item).Result is FailType;
                case ServiceResponseNames.UnsuspendInformation:
                    return ((SimpleResponseType)orderType.Item).Result is FailType;
                case ServiceResponseNames.AddCase:
                    return ((SimpleResponseType)orderType.Item).Result is FailType;
                case ServiceResponseNames.AddInformation:
                    return ((SimpleResponseType)orderType.Item).Result is FailType;
                case ServiceResponseNames.RemoveInformation:
                    return ((SimpleResponseType)orderType.Item).Result is FailType;
                case ServiceResponseNames.UpdateInformation:
                    return ((SimpleResponseType)orderType.Item).Result is FailType;
                case ServiceResponseNames.RemoveCase:
                    return ((SimpleResponseType)orderType.Item).Result is FailType;
                case ServiceResponseNames.UpdateCase:
                    return ((SimpleResponseType)orderType.Item).Result is FailType;
                case ServiceResponseNames.SuspendInformation:
                    return ((SimpleResponseType)orderType.Item).Result is FailType;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Applies the same rule to the two management names, which both carry SimpleResponseType.
        /// Any other name counts as failed.
        /// </summary>
        private static bool IsFail(ManagementResponseType response)
        {
            switch (response.ItemElementName)
            {
                case ManagementResponseNames.ChangeCaseOwner:
                    return ((SimpleResponseType)response.Item).Result is FailType;
                case ManagementResponseNames.ChangeInformationOwner:
                    return ((SimpleResponseType)response.Item).Result is FailType;
                default:
                    return true;
            }
        }
    }
}
