/*
 * Tests the Solnonix 3.1 protocol on its own: version detection, schema validation of input and
 * output, the counts in its reports, filtering operations by type and building a repeat file.
 * Input holds three InformationManagement orders, and Output answers them with order 2 failed. The
 * repeat file is also checked for monitor and search batches, built inline from short strings.
 */
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Solnonix31Tests
    {
        /// <summary>
        /// Orders 1 and 3 remove a case and order 2 suspends one until a date.
        /// </summary>
        public const string Input = @"<Input version=""3.1"">
  <InformationManagement>
    <Order ID=""1""><RemoveInformation ID=""c1"" informationType=""Case"" /></Order>
    <Order ID=""2""><SuspendInformation ID=""c2"" informationType=""Case""><DateTo>2030-01-31</DateTo></SuspendInformation></Order>
    <Order ID=""3""><RemoveInformation ID=""c3"" informationType=""Case"" /></Order>
  </InformationManagement>
</Input>";

        /// <summary>
        /// The count attributes agree with the statuses below: three orders, two successes and one
        /// failure.
        /// </summary>
        public const string Output = @"<Output version=""3.1"" started=""2024-05-06T10:00:00"" processed=""2024-05-06T10:05:00"" orderCount=""3"" successCount=""2"" failCount=""1"">
  <InformationManagement>
    <Order ID=""1"" status=""Success""><RemoveInformation ID=""c1"" informationType=""Case""><Case userID=""c1"" /></RemoveInformation></Order>
    <Order ID=""2"" status=""Fail""><SuspendInformation ID=""c2"" informationType=""Case""><Error code=""3"">Unknown case</Error><Case userID=""c2"" /></SuspendInformation></Order>
    <Order ID=""3"" status=""Success""><RemoveInformation ID=""c3"" informationType=""Case""><Case userID=""c3"" /></RemoveInformation></Order>
  </InformationManagement>
</Output>";

        private readonly CALRAZO.Protocols.Solnonix_3_1.Protocol _protocol = new CALRAZO.Protocols.Solnonix_3_1.Protocol();

        [Fact]
        public void CanReadOnlyItsVersion()
        {
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            // The input used by Solnonix32Tests must not be readable by this protocol.
            Assert.False(_protocol.CanRead(new StringReader(Solnonix32Tests.Input)));
        }

        [Fact]
        public void ValidatesInputAgainstItsSchemas()
        {
            Assert.True(_protocol.ValidateInput(new StringReader(Input)).IsValid);

            var result = _protocol.ValidateInput(new StringReader(Input.Replace(@"<DateTo>2030-01-31</DateTo>", "")));

            Assert.False(result.IsValid);
            Assert.Equal(4, Assert.Single(result.Details).LineNumber);
        }

        [Fact]
        public void ValidatesOutputAgainstItsSchemas()
        {
            Assert.True(_protocol.ValidateOutput(new StringReader(Output)).IsValid);
            // Dropping the status of the failed order makes the output invalid.
            Assert.False(_protocol.ValidateOutput(new StringReader(Output.Replace(@" status=""Fail""", ""))).IsValid);
        }

        [Fact]
        public void ReportsCountOrdersAndResults()
        {
            Assert.Equal(3, _protocol.GetInputProtocolReport(new StringReader(Input)).OrderCount);

            var output = _protocol.GetOutputProtocolReport(new StringReader(Output));
            // The expected counts are the same as the attributes on the Output root element.
            Assert.Equal(new int?[] { 3, 2, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });
        }

        [Fact]
        public void InputOperationsAreFilteredByType()
        {
            // Only orders 1 and 3 are removals, so the filter is expected to return two
            // operations.
            var operations = _protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.RemoveInformation });

            Assert.Equal(2, operations.Length);
            Assert.All(operations, o => Assert.Equal(OperationTypeEnum.RemoveInformation, o.OperationType));
        }

        [Fact]
        public void RepeatFileKeepsTheOrdersNotDone()
        {
            // Order 2 failed in Output, so it is the only order copied into the repeat file.
            var repeat = _protocol.DeserializeInput(new StringReader(_protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output))));
            Assert.Equal(new[] { "2" }, ((CALRAZO.Protocols.Solnonix_3_1.Schema.Input.InformationManagementOrders)repeat.Item).Order.Select(o => o.Id).ToArray());

            // a monitor batch is answered in MonitorConditionManagement
            var monitorInput = @"<Input version=""3.1""><MonitorConditionManagement><Order ID=""1""><StopMonitorCondition /></Order><Order ID=""2""><StopMonitorCondition /></Order></MonitorConditionManagement></Input>";
            // Only order 2 is answered here, so order 1 has no result at all and must still be
            // repeated. The root element carries no version attribute.
            var monitorOutput = @"<Output started=""2024-05-06T10:00:00"" processed=""2024-05-06T10:00:00"" orderCount=""2"" successCount=""1"" failCount=""1""><MonitorConditionManagement><Order ID=""2"" status=""Success"" /></MonitorConditionManagement></Output>";
            repeat = _protocol.DeserializeInput(new StringReader(_protocol.GetRepeatFile(new StringReader(monitorInput), new StringReader(monitorOutput))));
            // The repeat file keeps the batch type of its input, so its item is read as monitor
            // orders.
            Assert.Equal(new[] { "1" }, ((CALRAZO.Protocols.Solnonix_3_1.Schema.Input.MonitorManagementOrders)repeat.Item).Order.Select(o => o.Id).ToArray());

            // and a search batch in SearchManagement
            repeat = _protocol.DeserializeInput(new StringReader(_protocol.GetRepeatFile(new StringReader(monitorInput.Replace("MonitorConditionManagement", "SearchManagement").Replace("StopMonitorCondition", "SearchMe")), new StringReader(monitorOutput.Replace("MonitorConditionManagement", "SearchManagement")))));
            Assert.Equal(new[] { "1" }, ((CALRAZO.Protocols.Solnonix_3_1.Schema.Input.SearchManagementOrders)repeat.Item).Order.Select(o => o.Id).ToArray());
        }
    }
}
