/*
 * Tests the Solnonix 3.2 protocol using the same batch shape as 3.0, with version 3.2 on the root.
 * Beyond reading, validation, counts, filtering and repeat files, it checks that conversion to and
 * from the Solnonix form writes the document back unchanged, and that input reports leave the
 * result counts empty.
 */
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Solnonix32Tests
    {
        public const string Input = @"<Input version=""3.2"">
  <InformationManagement>
    <Order ID=""1""><RemoveInformation ID=""c1"" informationType=""Case"" /></Order>
    <Order ID=""2""><SuspendInformation ID=""c2"" informationType=""Case""><DateTo>2030-01-31</DateTo></SuspendInformation></Order>
    <Order ID=""3""><RemoveInformation ID=""c3"" informationType=""Case"" /></Order>
  </InformationManagement>
</Input>";

        public const string Output = @"<Output version=""3.2"" started=""2024-05-06T10:00:00"" processed=""2024-05-06T10:05:00"" orderCount=""3"" successCount=""2"" failCount=""1"">
  <InformationManagement>
    <Order ID=""1"" status=""Success""><RemoveInformation informationType=""Case""><Case userID=""c1"" /></RemoveInformation></Order>
    <Order ID=""2"" status=""Fail""><SuspendInformation informationType=""Case""><Error code=""3"">Unknown case</Error><Case userID=""c2"" /></SuspendInformation></Order>
    <Order ID=""3"" status=""Success""><RemoveInformation informationType=""Case""><Case userID=""c3"" /></RemoveInformation></Order>
  </InformationManagement>
</Output>";

        private readonly CALRAZO.Protocols.Solnonix_3_2.Protocol _protocol = new CALRAZO.Protocols.Solnonix_3_2.Protocol();

        [Fact]
        public void CanReadOnlyItsVersion()
        {
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            // "3.2" appears only in the version attribute, so only the version changes.
            Assert.False(_protocol.CanRead(new StringReader(Input.Replace("3.2", "3.1"))));
            // Text that is not XML makes CanRead return false rather than throw.
            Assert.False(_protocol.CanRead(new StringReader("not xml")));
        }

        [Fact]
        public void ValidatesInputAgainstItsSchemas()
        {
            Assert.True(_protocol.ValidateInput(new StringReader(Input)).IsValid);

            var result = _protocol.ValidateInput(new StringReader(Input.Replace(@"<DateTo>2030-01-31</DateTo>", "").Replace(@"ID=""c3"" informationType=""Case""", @"ID=""c3"" informationType=""Debt""")));

            Assert.False(result.IsValid);
            // The expected line numbers, 4 then 5, assert that every schema error is collected
            // rather than only the first one.
            Assert.Equal(new[] { 4, 5 }, result.Details.Select(d => d.LineNumber).ToArray());
        }

        [Fact]
        public void ValidatesOutputAgainstItsSchemas()
        {
            Assert.True(_protocol.ValidateOutput(new StringReader(Output)).IsValid);
            Assert.False(_protocol.ValidateOutput(new StringReader(Output.Replace(@" failCount=""1""", ""))).IsValid);
        }

        [Fact]
        public void ConversionToAndFromSolnonixKeepsTheDocument()
        {
            var solnonix = new StringWriter();
            _protocol.ConvertInputToSolnonix(new StringReader(Input), solnonix);
            // The converted text must equal the input exactly, including its whitespace and line
            // breaks.
            Assert.Equal(Input, solnonix.ToString());

            var output = new StringWriter();
            _protocol.ConvertSolnonixToOutput(new StringReader(Output), output);
            Assert.Equal(Output, output.ToString());
        }

        [Fact]
        public void ReportsCountOrdersAndResults()
        {
            var input = _protocol.GetInputProtocolReport(new StringReader(Input));
            Assert.Equal(3, input.OrderCount);
            // An input has no results, so SuccessCount is null rather than zero.
            Assert.Null(input.SuccessCount);
            Assert.Equal(3, input.Operations.Length);

            var output = _protocol.GetOutputProtocolReport(new StringReader(Output));
            Assert.Equal(new int?[] { 3, 2, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });

            // FatalError keeps its code in an attribute and its message as element text.
            var fatal = _protocol.GetOutputProtocolReport(new StringReader(@"<Output started=""2024-05-06T10:00:00"" processed=""2024-05-06T10:00:00"" orderCount=""0"" successCount=""0"" failCount=""0""><FatalError code=""7"">Bad file</FatalError></Output>"));
            Assert.Equal("7", fatal.Error.Code);
            Assert.Equal("Bad file", fatal.Error.Message);
        }

        [Fact]
        public void InputOperationsAreFilteredByType()
        {
            var operations = _protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.SuspendInformation });

            var operation = Assert.Single(operations);
            Assert.Equal(OperationTypeEnum.SuspendInformation, operation.OperationType);
            // With only a DateTo present, the From part of the description reads BRAK.
            Assert.Equal("From: BRAK; To: 2030-01-31", operation.Description);
        }

        [Fact]
        public void RepeatFileKeepsTheOrdersNotDone()
        {
            var repeat = _protocol.DeserializeInput(new StringReader(_protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output))));
            Assert.Equal(new[] { "2" }, ((CALRAZO.Protocols.Solnonix_3_2.Schema.Input.InformationManagementOrders)repeat.Item).Order.Select(o => o.Id).ToArray());

            // a monitor batch is answered in MonitorConditionManagement
            var monitorInput = @"<Input version=""3.2""><MonitorConditionManagement><Order ID=""1""><StopMonitorCondition /></Order><Order ID=""2""><StopMonitorCondition /></Order></MonitorConditionManagement></Input>";
            // Only order 2 is answered, so order 1 is repeated. A MonitorConditionManagement
            // section deserializes as MonitorManagementOrders.
            var monitorOutput = @"<Output started=""2024-05-06T10:00:00"" processed=""2024-05-06T10:00:00"" orderCount=""2"" successCount=""1"" failCount=""1""><MonitorConditionManagement><Order ID=""2"" status=""Success""><StopMonitorCondition /></Order></MonitorConditionManagement></Output>";
            repeat = _protocol.DeserializeInput(new StringReader(_protocol.GetRepeatFile(new StringReader(monitorInput), new StringReader(monitorOutput))));
            Assert.Equal(new[] { "1" }, ((CALRAZO.Protocols.Solnonix_3_2.Schema.Input.MonitorManagementOrders)repeat.Item).Order.Select(o => o.Id).ToArray());
        }
    }
}
