/*
 * Adapts an XML request/response protocol to the shared XmlProtocol base by giving it schema
 * resource names, a version XPath and the protocol's name and version. It builds response headers
 * from request headers and produces order-count reports for either kind of document. It can also
 * rebuild a request that keeps only the orders whose responses failed. That rebuild pairs each
 * request order with the response at the same position in the matching response array, so the two
 * documents must list orders and responses in the same sequence.
 */
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Output;
using System;
using System.IO;
using System.Linq;

namespace CALRAZO.Protocols.Solnonix_2_1
{
    public class Protocol : XmlProtocol<Input, Output>, IProtocol
    {
        public XmlComparer Comparer { get; private set; }

        /// <summary>
        /// Names of the XSD resources; the common schema appears in both the input and output
        /// schema lists.
        /// </summary>
        public const string COMMON_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._2._1.Schema.Definition.solnonixCommon.xsd";
        public const string INPUT_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._2._1.Schema.Definition.solnonixInput.xsd";
        public const string OUTPUT_SCHEMA = "CALRAZO.Protocols.Protocols.Solnonix._2._1.Schema.Definition.solnonixOutput.xsd";
        /// <summary>
        /// The leading wildcard matches Header/Version under any root element, so one expression
        /// serves both input and output documents.
        /// </summary>
        public const string VERSION_XPATH = "/*/Header/Version";

        /// <summary>
        /// The version string given here is what CreateOutput copies into every response header.
        /// </summary>
        public Protocol()
            : base(new ProtocolInfo("SOLNONIX", "2.1", "xml"))
        {
        }

        protected override string VersionXPath { get { return VERSION_XPATH; } }

        /// <summary>
        /// Gives the base class the input schema followed by the common schema; a new array is
        /// built on each read.
        /// </summary>
        protected override string[] InputSchemaNames
        {
            get
            {
                return new[]
                {
                    INPUT_SCHEMA,
                    COMMON_SCHEMA,
                };
            }
        }

        /// <summary>
        /// Same as InputSchemaNames but for responses: the output schema, then the common one.
        /// </summary>
        protected override string[] OutputSchemaNames
        {
            get
            {
                return new[]
                {
                    OUTPUT_SCHEMA,
                    COMMON_SCHEMA,
                };
            }
        }

        /// <summary>
        /// DateTime.Today carries a zero time part, so Date holds only the calendar day.
        /// </summary>
        public override Output CreateOutput(Input input, string generator)
        {
            var output = new Output
            {
                Header = new HeaderType
                {
                    Date = DateTime.Today,
                    Generator = generator,
                    Version = ProtocolInfo.Version,
                }
            };

            // Number, ClientID and Category are copied only when a request header exists; with a
            // null input or header they stay unset in the response.
            if (input != null && input.Header != null)
            {
                output.Header.Number = input.Header.Number;
                output.Header.ClientID = input.Header.ClientID;
                output.Header.Category = input.Header.Category;
            }

            return output;
        }
        /// <summary>
        /// Parses the text as a request and returns null if that yields nothing. The total is the
        /// sum of search, service and management orders, with a missing array counted as zero. For
        /// example, 2 search orders, 3 service orders and no management array give 5. The other two
        /// report arguments are passed as null.
        /// </summary>
        public override ProtocolReport CreateProtocolReportForInput(string xml)
        {

            Input input = null;

            using (var reader = new StringReader(xml))
            {
                input = DeserializeInput(reader, false);
            }

            if (input == null)
            {
                return null;
            }

            int serviceOrderCount = (input.ServiceOrders ?? new ServiceOrderType[] { }).Length;
            int managementOrderCount = (input.ManagementOrders ?? new ManagementOrderType[] { }).Length;

            return new ProtocolReport(
                (input.SearchOrders ?? new SearchOrderType[] { }).Length
                    + serviceOrderCount + managementOrderCount,
                null,
                null);
        }

        /// <summary>
        /// First tries to read the text as a response. A fatal error produces a report holding its
        /// code and message; otherwise the order count, success count and fail count are converted
        /// to int.
        /// </summary>
        public override ProtocolReport CreateProtocolReportForOutput(string xml)
        {
            ProtocolReport result = null;
            try
            {
                var output = DeserializeOutput(new StringReader(xml), false);
                if (output.Response.FatalError != null)
                {
                    result = new ProtocolReport(output.Response.FatalError.ErrorCode, output.Response.FatalError.ErrorMessage);
                }
                else
                {
                    result = new ProtocolReport(Convert.ToInt32(output.Response.OrderCount), Convert.ToInt32(output.Response.Success), Convert.ToInt32(output.Response.Fail));
                }
            }
            catch (Exception)
            {
                var input = DeserializeInput(new StringReader(xml), false);
                if (input != null)
                {
                    result = new ProtocolReport(1, 1, 0);
                }
            }
            return result;
        }


        /// <summary>
        /// Both documents must be parsed before filtering, because each filter indexes into the
        /// response arrays. Each of the three order arrays is then replaced by the orders whose
        /// response failed, and the request is serialized back to text. For example, service orders
        /// A, B, C with responses ok, fail, ok leave only B. An array with no failures becomes
        /// null, and header and other request fields are written back unchanged.
        /// </summary>
        public override string GetRepeatFile(TextReader input, TextReader output)
        {
            Input inputFile = DeserializeInput(input, false);
            Output outputFile = DeserializeOutput(output, false);

            inputFile.ServiceOrders = FilterSucceededServiceOrderTypes(inputFile, outputFile);
            inputFile.SearchOrders = FilterSucceededSearchOrderTypes(inputFile, outputFile);
            inputFile.ManagementOrders = FilterSucceededManagementOrderTypes(inputFile, outputFile);

            using (var writer = new StringWriter())
            {
                SerializeInput(writer, inputFile);
                writer.Flush();
                return writer.ToString();
            }
        }

        /// <summary>
        /// Casts Item to the concrete response type implied by the choice name and treats the order
        /// as failed when that response's own Item is a FailType. A choice not listed counts as
        /// failed, so its order is repeated. An Item of a different type than the cast expects
        /// throws InvalidCastException.
        /// </summary>
        private static bool IsFail(SearchResponseType response)
        {
            switch (response.ItemElementName)
            {
                case SearchOrderChoiceType.SearchMe:
                    return ((DisclosureReportResponseType)response.Item).Item is FailType;
                case SearchOrderChoiceType.SearchRegistry:
                    return ((SearchRegistryResponseType)response.Item).Item is FailType;
                case SearchOrderChoiceType.SearchConsumer:
                    return ((DisclosureReportResponseType)response.Item).Item is FailType;
                case SearchOrderChoiceType.SearchDocument:
                    return ((DisclosureReportResponseType)response.Item).Item is FailType;
                case SearchOrderChoiceType.SearchLegalPerson:
                    return ((DisclosureReportResponseType)response.Item).Item is FailType;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Service variant: the monitor-condition choices wrap a MonitorResponseType and the rest a
        /// SimpleResponseType; unknown choices count as failed.
        /// </summary>
        private static bool IsFail(ServiceResponseType orderType)
        {
            switch (orderType.ItemElementName)
            {
                case ServiceOrderChoiceType.UnsuspendCaseObligation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.AddMonitorCondition:
                    return ((MonitorResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.RemoveMonitorCondition:
                    return ((MonitorResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.SuspendCaseObligation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.StopMonitorCondition:
                    return ((MonitorResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.UnsuspendCase:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.UnsuspendInformation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.AddCase:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.AddCaseObligation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.UpdateCaseObligation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.RemoveCaseObligation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.AddInformation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.RemoveInformation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.UpdateInformation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.RemoveCase:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.SuspendCase:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.UpdateCase:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.SuspendInformation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.UpdateMonitorCondition:
                    return ((MonitorResponseType)orderType.Item).Item is FailType;
                case ServiceOrderChoiceType.SendNotification:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Management variant: each choice maps to its own response wrapper, and unknown choices
        /// count as failed.
        /// </summary>
        private static bool IsFail(ManagementResponseType response)
        {
            switch (response.ItemElementName)
            {
                case ManagementOrderChoiceType.ChangeCaseOwner:
                    return ((SimpleResponseType)response.Item).Item is FailType;
                case ManagementOrderChoiceType.CheckEvents:
                    return ((MonitorEventsResponseType)response.Item).Item is FailType;
                case ManagementOrderChoiceType.GetMonitorConditions:
                    return ((MonitorConditionsResponseType)response.Item).Item is FailType;
                case ManagementOrderChoiceType.ProcessSnapshot:
                    return ((ProcessSnapshotResponseType)response.Item).Item is FailType;
                case ManagementOrderChoiceType.GetDisclosureReports:
                    return ((DisclosureReportsResponseType)response.Item).Item is FailType;
                case ManagementOrderChoiceType.ChangeInformationOwner:
                    return ((SimpleResponseType)response.Item).Item is FailType;
                case ManagementOrderChoiceType.GetInformations:
                    return ((InformationsResponseType)response.Item).Item is FailType;
                case ManagementOrderChoiceType.GetDisclosureReport:
                    return ((DisclosureReportResponseType)response.Item).Item is FailType;
                case ManagementOrderChoiceType.GetCaseValidationEvents:
                    return ((ValidationEventsResponseType)response.Item).Item is FailType;
                case ManagementOrderChoiceType.GetInformationValidationEvents:
                    return ((ValidationEventsResponseType)response.Item).Item is FailType;
                case ManagementOrderChoiceType.GetCases:
                    return ((CasesResponseType)response.Item).Item is FailType;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns null, not an empty array, both when there are no search orders and when none
        /// failed, so the rebuilt request omits the element.
        /// </summary>
        private SearchOrderType[] FilterSucceededSearchOrderTypes(Input inputFile, Output outputFile)
        {
            if (inputFile.SearchOrders == null || inputFile.SearchOrders.Length == 0)
            {
                return null;
            }

            // The indexed Where pairs search order i with SearchResponses[i]. The response array
            // must therefore be non-null and at least as long as the order list, or indexing
            // throws. The query is lazy, so Any and ToArray each run IsFail again over the orders
            // they read.
            var failed = inputFile.SearchOrders.Where((t, i) => IsFail(outputFile.SearchResponses[i]));
            if (failed.Any())
            {
                return failed.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Same rule as the search filter, applied to management orders and ManagementResponses by
        /// position.
        /// </summary>
        private ManagementOrderType[] FilterSucceededManagementOrderTypes(Input inputFile, Output outputFile)
        {
            if (inputFile.ManagementOrders == null || inputFile.ManagementOrders.Length == 0)
            {
                return null;
            }

            // ManagementResponses must hold an entry for every management order index, or the
            // lookup throws.
            var failed = inputFile.ManagementOrders.Where((t, i) => IsFail(outputFile.ManagementResponses[i]));
            if (failed.Any())
            {
                return failed.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Same rule as the search filter, applied to service orders and ServiceResponses by
        /// position.
        /// </summary>
        private ServiceOrderType[] FilterSucceededServiceOrderTypes(Input inputFile, Output outputFile)
        {
            if (inputFile.ServiceOrders == null || inputFile.ServiceOrders.Length == 0)
            {
                return null;
            }

            // ServiceResponses must hold an entry for every service order index, or the lookup
            // throws.
            var failed = inputFile.ServiceOrders.Where((t, i) => IsFail(outputFile.ServiceResponses[i]));
            if (failed.Any())
            {
                return failed.ToArray();
            }

            return null;
        }
    }
}
