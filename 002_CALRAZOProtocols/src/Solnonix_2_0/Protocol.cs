/*
 * Implements the Solnonix 2.0 XML protocol on top of the generic XmlProtocol base. It supplies the
 * schema names and version path, builds a response skeleton from a request header, counts orders
 * for reports and builds a repeat request. GetRepeatFile deserializes a request and its response.
 * It then keeps in each of the three order arrays only the orders whose response at the same
 * position holds a FailType or an unrecognised choice, and serializes the trimmed request back to
 * text. The three IsFail overloads pick a cast by switching on the response's ItemElementName and
 * then test whether the inner Item is a FailType.
 */
using CALRAZO.Validators;
using CALRAZO.Protocols.Solnonix_2_0.Schema.Output;
using FluentValidation.Results;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace CALRAZO.Protocols.Solnonix_2_0
{
    using Schema.Common;
    using Schema.Input;
    using Schema.Output;

    public class Protocol : XmlProtocol<Schema.Input.Input, Schema.Output.Output>
    {
        /// <summary>
        /// Schema name shared by both directions: InputSchemaNames and OutputSchemaNames each list
        /// it after their own schema.
        /// </summary>
        public const string COMMON_SCHEMA = @"CALRAZO.Protocols.Protocols.Solnonix._2._0.Schema.Definition.solnonixCommon.xsd";

        public const string INPUT_SCHEMA = @"CALRAZO.Protocols.Protocols.Solnonix._2._0.Schema.Definition.solnonixInput.xsd";

        public const string OUTPUT_SCHEMA = @"CALRAZO.Protocols.Protocols.Solnonix._2._0.Schema.Definition.solnonixOutput.xsd";

        /// <summary>
        /// Matches a Version element under Header beneath any root element, so one path fits both
        /// the Input and the Output documents.
        /// </summary>
        public const string VERSION_XPATH = @"/*/Header/Version";

        /// <summary>
        /// Fixes the protocol identity as SOLNONIX, version 2.0, format xml; CreateOutput copies
        /// this version into every header it builds.
        /// </summary>
        public Protocol() : base(new ProtocolInfo("SOLNONIX", "2.0", "xml"))
        {
        }

        /// <summary>
        /// Request schemas in order: the input schema first, then the common one, returned as a new
        /// array on each read.
        /// </summary>
        protected override string[] InputSchemaNames
        {
            get
            {
                return new[]
                {
                    INPUT_SCHEMA,
                    COMMON_SCHEMA
                };
            }
        }

        protected override string[] OutputSchemaNames
        {
            get
            {
                return new[]
                {
                    OUTPUT_SCHEMA,
                    COMMON_SCHEMA
                };
            }
        }

        protected override string VersionXPath
        {
            get
            {
                return VERSION_XPATH;
            }
        }

        /// <summary>
        /// Builds a fresh response document whose header carries today's date with a zero time
        /// part, the given generator and the protocol version 2.0. Response and the three response
        /// arrays stay null.
        /// </summary>
        public override Schema.Output.Output CreateOutput(Schema.Input.Input input, string generator)
        {
            var outputFile = new Schema.Output.Output
            {
                Header = new HeaderType
                {
                    Date = DateTime.Today,
                    Generator = generator,
                    Version = ProtocolInfo.Version
                }
            };

            // A null input or a null input header is allowed; the new header then simply lacks
            // Number, ClientID and Category.
            if (input != null && input.Header != null)
            {
                outputFile.Header.Number = input.Header.Number;
                outputFile.Header.ClientID = input.Header.ClientID;
                outputFile.Header.Category = input.Header.Category;
            }

            return outputFile;
        }

        /// <summary>
        /// Returns request XML holding only the orders to send again. Example: SearchOrders [A, B,
        /// C] with SearchResponses [success, fail, success] leaves SearchOrders [B]. The header and
        /// any other input content are written back as they were read.
        /// </summary>
        public override string GetRepeatFile(TextReader input, TextReader output)
        {
            var inputFile = DeserializeInput(input);
            var outputFile = DeserializeOutput(output);

            // Each filter pairs orders and responses by position. Both documents therefore need
            // non-null arrays of each kind, and each response array must be at least as long as
            // its order array. The assignments change only this deserialized copy.
            inputFile.SearchOrders = FilterSucceededSearchOrderTypes(inputFile, outputFile).ToArray();
            inputFile.ServiceOrders = FilterSucceededServiceOrderTypes(inputFile, outputFile).ToArray();
            inputFile.ManagementOrders = FilterSucceededManagementOrderTypes(inputFile, outputFile).ToArray();

            using (var sw = new StringWriter())
            {
                SerializeInput(sw, inputFile);
                sw.Flush();
                return sw.ToString();
            }
        }

        /// <summary>
        /// Counts the orders in a request, treating a missing array as zero. Example: 2 search, 3
        /// service and no management orders give a ProtocolReport of 5.
        /// </summary>
        public override ProtocolReport CreateProtocolReportForInput(string xml)
        {
            var inputFile = DeserializeInput(new StringReader(xml));

            var serviceOrdersCount = inputFile.ServiceOrders?.Length ?? 0;
            var managementOrdersCount = inputFile.ManagementOrders?.Length ?? 0;
            var searchOrdersCount = inputFile.SearchOrders?.Length ?? 0;

            var orderCount = searchOrdersCount + serviceOrdersCount + managementOrdersCount;

            return new ProtocolReport(orderCount);
        }

        /// <summary>
        /// A FatalError takes precedence and yields an error report; otherwise the three totals
        /// come from the Response strings. Response itself must be present. Convert.ToInt32 turns a
        /// null string into 0 and throws on text that is not a valid Int32.
        /// </summary>
        public override ProtocolReport CreateProtocolReportForOutput(string xml)
        {
            var outputFile = DeserializeOutput(new StringReader(xml));

            if (outputFile.Response.FatalError != null)
            {
                return new ProtocolReport(outputFile.Response.FatalError.ErrorCode, outputFile.Response.FatalError.ErrorMessage);
            }

            return new ProtocolReport
            (
                Convert.ToInt32(outputFile.Response.OrderCount),
                Convert.ToInt32(outputFile.Response.Success),
                Convert.ToInt32(outputFile.Response.Fail)
            );
        }

        /// <summary>
        /// Keeps, rather than drops, the search orders whose response at the same index is a
        /// failure, in their original order. The Where index i is the order's position in the input
        /// array and is used to look up SearchResponses[i].
        /// </summary>
        private IEnumerable<SearchOrderType> FilterSucceededSearchOrderTypes(Schema.Input.Input inputFile, Schema.Output.Output outputFile)
        {
            var orders = new List<SearchOrderType>();
            orders.AddRange(inputFile.SearchOrders.Where((t, i) => IsFail(outputFile.SearchResponses[i])));
            return orders;
        }

        /// <summary>
        /// Same positional pairing as the search filter, applied to ManagementOrders and
        /// ManagementResponses.
        /// </summary>
        private IEnumerable<ManagementOrderType> FilterSucceededManagementOrderTypes(Schema.Input.Input inputFile, Schema.Output.Output outputFile)
        {
            var orders = new List<ManagementOrderType>();
            orders.AddRange(inputFile.ManagementOrders.Where((t, i) => IsFail(outputFile.ManagementResponses[i])));
            return orders;
        }

        /// <summary>
        /// Same positional pairing, applied to ServiceOrders and ServiceResponses.
        /// </summary>
        private IEnumerable<ServiceOrderType> FilterSucceededServiceOrderTypes(Schema.Input.Input inputFile, Schema.Output.Output outputFile)
        {
            var orders = new List<ServiceOrderType>();
            orders.AddRange(inputFile.ServiceOrders.Where((t, i) => IsFail(outputFile.ServiceResponses[i])));
            return orders;
        }

        /// <summary>
        /// A search response failed when its inner Item is a FailType rather than a Success
        /// payload. SearchRegistry is cast to SearchRegistryResponseType and the other four kinds
        /// to DisclosureReportResponseType. An unlisted choice value returns true, so that order is
        /// kept for repeating.
        /// </summary>
        private static bool IsFail(Schema.Output.SearchResponseType response)
        {
            switch (response.ItemElementName)
            {
                case SearchOrderItemChoiceType.SearchMe:
                    return ((DisclosureReportResponseType)response.Item).Item is FailType;

                case SearchOrderItemChoiceType.SearchRegistry:
                    return ((SearchRegistryResponseType)response.Item).Item is FailType;

                case SearchOrderItemChoiceType.SearchConsumer:
                    return ((DisclosureReportResponseType)response.Item).Item is FailType;

                case SearchOrderItemChoiceType.SearchDocument:
                    return ((DisclosureReportResponseType)response.Item).Item is FailType;

                case SearchOrderItemChoiceType.SearchLegalPerson:
                    return ((DisclosureReportResponseType)response.Item).Item is FailType;

                default:
                    return true;
            }
        }

        /// <summary>
        /// The four monitor-condition orders hold a MonitorResponseType; every case,
        /// case-obligation and information order holds a SimpleResponseType. Each cast must match
        /// the class the XmlElement attributes bind to that element name, or an
        /// InvalidCastException is thrown. Any other choice value counts as failed.
        /// </summary>
        private static bool IsFail(ServiceResponseType orderType)
        {
            switch (orderType.ItemElementName)
            {
                case ServiceOrderItemChoiceType.UnsuspendCaseObligation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.AddMonitorCondition:
                    return ((MonitorResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.RemoveMonitorCondition:
                    return ((MonitorResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.SuspendCaseObligation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.StopMonitorCondition:
                    return ((MonitorResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.UnsuspendCase:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.UnsuspendInformation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.AddCase:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.AddInformation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.RemoveInformation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.UpdateInformation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.RemoveCase:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.SuspendCase:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.UpdateCase:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.SuspendInformation:
                    return ((SimpleResponseType)orderType.Item).Item is FailType;
                case ServiceOrderItemChoiceType.UpdateMonitorCondition:
                    return ((MonitorResponseType)orderType.Item).Item is FailType;
                default:
                    return true;
            }
        }

        /// <summary>
        /// Each management query has its own result class, except that both owner changes share
        /// SimpleResponseType and both validation-event queries share ValidationEventsResponseType.
        /// Any other choice value counts as failed.
        /// </summary>
        private static bool IsFail(Schema.Output.ManagementResponseType response)
        {
            switch (response.ItemElementName)
            {
                case ManagementOrderItemChoiceType.ChangeCaseOwner:
                    return ((SimpleResponseType)response.Item).Item is FailType;
                case ManagementOrderItemChoiceType.GetMonitorConditions:
                    return ((MonitorConditionsResponseType)response.Item).Item is FailType;

                case ManagementOrderItemChoiceType.GetDisclosureReports:
                    return ((DisclosureReportsResponseType)response.Item).Item is FailType;

                case ManagementOrderItemChoiceType.ChangeInformationOwner:
                    return ((SimpleResponseType)response.Item).Item is FailType;

                case ManagementOrderItemChoiceType.GetInformations:
                    return ((InformationsResponseType)response.Item).Item is FailType;

                case ManagementOrderItemChoiceType.GetDisclosureReport:
                    return ((DisclosureReportResponseType)response.Item).Item is FailType;

                case ManagementOrderItemChoiceType.GetCaseValidationEvents:
                    return ((ValidationEventsResponseType)response.Item).Item is FailType;

                case ManagementOrderItemChoiceType.GetInformationValidationEvents:
                    return ((ValidationEventsResponseType)response.Item).Item is FailType;

                case ManagementOrderItemChoiceType.GetCases:
                    return ((CasesResponseType)response.Item).Item is FailType;

                default:
                    return true;
            }
        }
    }
}
