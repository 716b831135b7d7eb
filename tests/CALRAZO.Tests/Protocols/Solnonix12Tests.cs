/*
 * Tests the Solnonix 1.2 protocol against one matched pair of files: an input with two service
 * orders and one management order, and the output that answers them. Each call gets a new
 * StringReader over the constants, because a reader is read forward only and cannot be reused. The
 * tests cover version detection, schema validation, order and result counts, filtering by
 * operation type, and a repeat file that keeps only the failed orders.
 */
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Solnonix12Tests
    {
        /// <summary>
        /// In 1.2 the version is an attribute on the File root. The three orders have the ids c1,
        /// i2 and c3.
        /// </summary>
        public const string Input = @"<File version=""1.2"" date=""2024-05-06"" number=""7"" client=""ACME"">
  <Input>
    <ServiceOrder><RemoveCase><ID>c1</ID></RemoveCase></ServiceOrder>
    <ServiceOrder><SuspendInformation><ID>i2</ID><Date>2024-06-01</Date></SuspendInformation></ServiceOrder>
    <ManagementOrder><ChangeCaseOwner><ID>c3</ID><LoginName>nowak</LoginName></ChangeCaseOwner></ManagementOrder>
  </Input>
</File>";

        /// <summary>
        /// c1 and c3 succeed and i2 fails with code 12, so the Response block reads 3 orders, 2
        /// successes and 1 failure.
        /// </summary>
        public const string Output = @"<File xmlns=""http://www.calrazo-big.pl/big1.0"" date=""2024-05-07"" number=""7"" client=""ACME"" version=""1.2"">
  <Output>
    <Response><OrderCount>3</OrderCount><Success>2</Success><Fail>1</Fail></Response>
    <ServiceResponse><RemoveCase><ID>c1</ID><Success>c1</Success></RemoveCase></ServiceResponse>
    <ServiceResponse><SuspendInformation><ID>i2</ID><Fail><ErrorCode>12</ErrorCode><ErrorMessage>Unknown information</ErrorMessage></Fail></SuspendInformation></ServiceResponse>
    <ManagementResponse><ChangeCaseOwner><ID>c3</ID><Success>c3</Success></ChangeCaseOwner></ManagementResponse>
  </Output>
</File>";

        private readonly CALRAZO.Protocols.Solnonix_1_2.Protocol _protocol = new CALRAZO.Protocols.Solnonix_1_2.Protocol();

        [Fact]
        public void CanReadOnlyItsVersion()
        {
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            // Only the version attribute value changes, so CanRead must reject the file on the
            // version alone.
            Assert.False(_protocol.CanRead(new StringReader(Input.Replace(@"""1.2""", @"""1.1"""))));
        }

        [Fact]
        public void ValidatesAgainstItsSchema()
        {
            Assert.True(_protocol.ValidateInput(new StringReader(Input)).IsValid);
            Assert.True(_protocol.ValidateOutput(new StringReader(Output)).IsValid);

            var result = _protocol.ValidateInput(new StringReader(Input.Replace("<Date>2024-06-01</Date>", "<Date>June</Date>")));

            Assert.False(result.IsValid);
            Assert.Equal(4, Assert.Single(result.Details).LineNumber);
        }

        [Fact]
        public void ReportsCountOrdersAndResults()
        {
            var input = _protocol.GetInputProtocolReport(new StringReader(Input));
            Assert.Equal(3, input.OrderCount);
            // The expected order is c3, c1, i2, so management operations come before service
            // operations rather than following document order.
            Assert.Equal(new[] { "c3", "c1", "i2" }, input.Operations.Select(o => o.Id).ToArray());

            var output = _protocol.GetOutputProtocolReport(new StringReader(Output));
            Assert.Equal(new int?[] { 3, 2, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });

            // When FatalError replaces the counts, the report takes its error from FatalError. The
            // code stays the string "7".
            var fatal = _protocol.GetOutputProtocolReport(new StringReader(Output.Replace("<OrderCount>3</OrderCount><Success>2</Success><Fail>1</Fail>",
                "<FatalError><ErrorCode>7</ErrorCode><ErrorMessage>Bad file</ErrorMessage></FatalError>")));
            Assert.Equal("7", fatal.Error.Code);
        }

        [Fact]
        public void InputOperationsAreFilteredByType()
        {
            // The filter lists SuspendInformation first, yet the result starts with
            // ChangeCaseOwner. The result follows the same management-first order as the report,
            // not the order of the filter array.
            var operations = _protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.SuspendInformation, OperationTypeEnum.ChangeCaseOwner });

            Assert.Equal(new[] { OperationTypeEnum.ChangeCaseOwner, OperationTypeEnum.SuspendInformation }, operations.Select(o => o.OperationType).ToArray());
            // The ChangeCaseOwner description is built from its LoginName.
            Assert.Equal("New login: nowak", operations[0].Description);
        }

        [Fact]
        public void RepeatFileKeepsTheFailedOrders()
        {
            // GetRepeatFile returns XML text, which is parsed again here so its contents can be
            // checked.
            var repeat = _protocol.DeserializeInput(new StringReader(_protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output))));

            // Only i2 failed, so one service order is left. With no failed management order, the
            // ManagementOrder section comes back null, and the version is copied from the input.
            var order = Assert.Single(repeat.Item.ServiceOrder);
            Assert.Equal("i2", ((CALRAZO.Protocols.Solnonix_1_2.Schema.SuspendInformationType)order.Order).ID);
            Assert.Null(repeat.Item.ManagementOrder);
            Assert.Equal("1.2", repeat.version);
        }
    }
}
