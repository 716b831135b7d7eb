using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using CALRAZO.Protocols.Dormelia_2_0.Converters;
using CALRAZO.Protocols.Dormelia_2_0.Entity;
using CALRAZO.Protocols.Exceptions;
using CALRAZO.Protocols.Protocols.Dormelia_2_0;
using CALRAZO.Protocols.Protocols.Dormelia_2_0.Converters;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Output;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Dormelia_2_0
{
    /// <summary>
    /// Protokół Dormelia 2.0: a delimited file of case orders, one line for each obligation, whose
    /// lines are grouped into orders and converted to the service and management orders of a
    /// Solnonix 2.1 input. A Solnonix 2.1 document is written back as Dormelia lines.
    /// </summary>
    public class Protocol : CsvProtocol, IProtocol
    {
        private static readonly Dictionary<string, Func<Order, OrderBaseType>> ServiceOrders = new Dictionary<string, Func<Order, OrderBaseType>>
        {
            { "ADD", OrderBaseTypeConverter.AddCase },
            { "UPD", OrderBaseTypeConverter.UpdateCase },
            { "RMV", OrderBaseTypeConverter.RemoveCase },
            { "SSP", OrderBaseTypeConverter.SuspendObligation },
            { "USP", OrderBaseTypeConverter.UnsuspendCase },
            { "ADO", OrderBaseTypeConverter.AddCaseObligation },
            { "UPO", OrderBaseTypeConverter.UpdateCaseObligation },
            { "RMO", OrderBaseTypeConverter.RemoveCaseObligation }
        };

        public Protocol(IDictionary<string, string> parameters)
            : base(parameters, new ProtocolInfo("DORMELIA", "2.0", "csv"))
        {
        }

        /// <summary>
        /// A file that Checker.CanConvert can't read to its end, and so throws for, is not
        /// readable.
        /// </summary>
        public bool CanRead(TextReader inputStream)
        {
            try
            {
                return Checker.CanConvert(new MemoryStream(Encoding.UTF8.GetBytes(inputStream.ReadToEnd())), Separator, StartLine, StartColumn);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The messages of the lines and of the orders built from them, with their line numbers.
        /// </summary>
        public ValidationResult ValidateInput(TextReader input)
        {
            var result = new ValidationResult();
            ToSolnonix(input, result);
            return result;
        }

        /// <summary>
        /// A file with errors is not converted: ValidationException carries them.
        /// </summary>
        public void ConvertInputToSolnonix(TextReader input, TextWriter output)
        {
            var result = new ValidationResult();
            var solnonix = ToSolnonix(input, result);
            if (!result.IsValid)
            {
                throw new ValidationException(result);
            }
            new XmlProtocolSerializer().Serialize(output, solnonix);
        }

        /// <summary>
        /// What writing the Solnonix 2.1 document as Dormelia lines leaves out, and why.
        /// </summary>
        public ValidationResult ValidateOutput(TextReader output)
        {
            var result = new ValidationResult();
            WriteOutput(output, TextWriter.Null, result);
            return result;
        }

        /// <summary>
        /// Writes a Solnonix 2.1 output, or input, as Dormelia lines under a header line: the
        /// responses with their results, and the cases of a GetCases response as orders of the
        /// operation that the CsvGetCasesResponseOperation parameters give (GAC by default).
        /// Orders that a Dormelia line can't hold are left out.
        /// </summary>
        public void ConvertSolnonixToOutput(TextReader input, TextWriter output)
        {
            WriteOutput(input, output, new ValidationResult());
        }

        public override ProtocolReport GetInputProtocolReport(TextReader reader)
        {
            var orders = ReadOrders(reader, new List<ValidationDetail>()).Select(o => o.Order).ToList();
            return new ProtocolReport(orders.Count) { Operations = orders.Select(GetOperationInfo).ToArray() };
        }

        /// <summary>
        /// The orders of a Solnonix 2.1 output as ConvertSolnonixToOutput writes them.
        /// </summary>
        public override ProtocolReport GetOutputProtocolReport(TextReader reader)
        {
            var orders = new List<Order>();
            ReadSolnonix(reader, orders, orders, new List<ValidationDetail>());
            return new ProtocolReport(orders.Count, orders.Count(o => o.ResponseSuccess.Length > 0), orders.Count(o => o.ResponseErrorMessage.Length > 0))
            {
                Operations = orders.Select(GetOperationInfo).ToArray()
            };
        }

        /// <summary>
        /// The lines of the orders that failed. The orders are paired with the responses of the
        /// Solnonix 2.1 output in the order that ConvertInputToSolnonix wrote them: GAC orders with
        /// the management responses, the others with the service responses.
        /// </summary>
        public string GetRepeatFile(TextReader input, TextReader output)
        {
            var responses = new XmlProtocolSerializer().Deserialize<Output>(output);
            int service = 0, management = 0;
            var repeat = new StringBuilder();
            foreach (var order in ReadOrders(input, new List<ValidationDetail>()))
            {
                var response = order.Order.Operation == DormeliaOperationsEnum.GAC.ToString()
                    ? ((CasesResponseType)responses.ManagementResponses[management++].Item).Item
                    : ((SimpleResponseType)responses.ServiceResponses[service++].Item).Item;
                if (response is FailType)
                {
                    order.Lines.ForEach(line => repeat.AppendLine(string.Join(Separator.ToString(CultureInfo.InvariantCulture), StartColumns.Concat(line))));
                }
            }
            return repeat.ToString();
        }

        /// <summary>
        /// Groups the lines into orders, a line joining the order before it while Order.IsSame
        /// holds, each order with its lines.
        /// </summary>
        private List<(Order Order, List<string[]> Lines)> ReadOrders(TextReader input, List<ValidationDetail> details)
        {
            var orders = new List<(Order Order, List<string[]> Lines)>();
            foreach (var line in new Reader(Separator, StartLine, StartColumn).Read(input))
            {
                try
                {
                    if (orders.Count == 0 || !orders.Last().Order.IsSame(line.Line, details))
                    {
                        orders.Add((new Order(), new List<string[]>()));
                    }
                }
                catch (Exception ex)
                {
                    details.Add(new ValidationDetail(ex.Message, SeverityType.Error, line.LineNumber));
                    continue;
                }
                orders.Last().Order.SetOrderData(line.Line, line.OrderEntity, line.LineNumber, StartColumn, details);
                orders.Last().Lines.Add(line.Line);
            }
            return orders;
        }

        private Input ToSolnonix(TextReader input, ValidationResult result)
        {
            var service = new List<ServiceOrderType>();
            var management = new List<ManagementOrderType>();
            var orders = ReadOrders(input, result.Details).Select(o => o.Order).ToList();
            // Orders whose lines have errors are not whole, so they are converted only without.
            foreach (var order in result.IsValid ? orders : new List<Order>())
            {
                try
                {
                    if (order.Operation == DormeliaOperationsEnum.GAC.ToString())
                    {
                        management.Add(new ManagementOrderType { Item = OrderBaseTypeConverter.GetAllCases(), ItemElementName = ManagementOrderChoiceType.GetCases });
                        continue;
                    }

                    var item = (ServiceOrderBaseType)ServiceOrders[order.Operation](order);
                    item.VerifyResult = order.Verification ? new object() : null;
                    item.VerifyResultSpecified = order.Verification;
                    service.Add(new ServiceOrderType { Item = item });
                }
                catch (Exception ex)
                {
                    result.Add(new ValidationDetail(ex.Message, SeverityType.Error, order.LineNumber));
                }
            }

            return new Input
            {
                Header = new HeaderType
                {
                    Date = DateTime.Now.Date,
                    Number = "1",
                    Version = "2.1",
                    Generator = Assembly.GetCallingAssembly().FullName
                },
                ServiceOrders = service.Count > 0 ? service.ToArray() : null,
                ManagementOrders = management.Count > 0 ? management.ToArray() : null
            };
        }

        private void WriteOutput(TextReader input, TextWriter output, ValidationResult result)
        {
            var orders = new List<Order>();
            var cases = new List<Order>();
            ReadSolnonix(input, orders, cases, result.Details);

            var writer = new Writer(Separator);
            if (cases.Count > 0)
            {
                writer.WriteUpperHeaderWithExecutiveObligations(output, true);
            }
            else if (orders.Any(o => o.ExecutiveObligation))
            {
                writer.WriteLowerHeaderWithExecutiveObligations(output);
            }
            else
            {
                writer.WriteLowerHeaderWithoutExecutiveObligation(output);
            }
            writer.WriteOrdersLines(output, orders, AdditionalColumnsCount);
            writer.WriteOrdersLinesForGetAllCasesOperation(output, cases, AdditionalColumnsCount);
        }

        /// <summary>
        /// The orders of a Solnonix 2.1 output (its service responses, and the cases of its
        /// GetCases responses as cases) or input (its service orders and GetCases orders).
        /// </summary>
        private void ReadSolnonix(TextReader input, List<Order> orders, List<Order> cases, List<ValidationDetail> details)
        {
            var document = input.ReadToEnd();
            var serializer = new XmlProtocolSerializer();
            if (serializer.CanDeserialize<Output>(new StringReader(document)))
            {
                var solnonix = serializer.Deserialize<Output>(new StringReader(document));
                foreach (var response in solnonix.ServiceResponses ?? new ServiceResponseType[0])
                {
                    Add(orders, details, order => order.SetOrderDataFromServiceResponse(response));
                }

                var operation = DormeliaOperationsEnumConverter.ToDormeliaOperationsEnum(GetCasesResponseOperation ?? DormeliaOperationsEnum.GAC.ToString());
                foreach (var response in (solnonix.ManagementResponses ?? new ManagementResponseType[0]).Select(r => r.Item).OfType<CasesResponseType>())
                {
                    foreach (var @case in response.Item as Case[] ?? new Case[0])
                    {
                        Add(cases, details, order =>
                        {
                            if (!string.IsNullOrEmpty(GetCasesResponseOperationExtension))
                            {
                                order.SetAdditionalOperationsFlags(GetCasesResponseOperationExtension);
                            }
                            order.SetOrderDataFromCase(CaseConverter.ToCase(@case), operation);
                        });
                    }
                }
            }
            else
            {
                var solnonix = serializer.Deserialize<Input>(new StringReader(document));
                foreach (var serviceOrder in solnonix.ServiceOrders ?? new ServiceOrderType[0])
                {
                    Add(orders, details, order => order.SetOrderDataFromServiceInput(serviceOrder));
                }
                foreach (var managementOrder in (solnonix.ManagementOrders ?? new ManagementOrderType[0]).Where(o => DormeliaOperationsEnumConverter.IsValidOperation(o.ItemElementName)))
                {
                    Add(orders, details, order => order.SetOrderDataFromManagementInput(managementOrder));
                }
            }
        }

        /// <summary>
        /// An order that can't be written is left out: one without the client's ids
        /// (NotSupportedException) with a warning, any other with an error.
        /// </summary>
        private static void Add(List<Order> orders, List<ValidationDetail> details, Action<Order> set)
        {
            var order = new Order();
            try
            {
                set(order);
                orders.Add(order);
            }
            catch (Exception ex)
            {
                details.Add(new ValidationDetail(ex.Message, ex is NotSupportedException ? SeverityType.Warning : SeverityType.Error));
            }
        }

        private static OperationInfo GetOperationInfo(Order order)
        {
            return new OperationInfo
            {
                OperationType = OperationTypeEnumConverter.ToOperationTypeEnum(order.Operation),
                OperationTypeString = order.Operation,
                Id = order.OrderId,
                Error = order.ResponseErrorMessage.Length > 0 ? new OperationError { Code = order.ResponseErrorCode, Message = order.ResponseErrorMessage } : null
            };
        }
    }
}
