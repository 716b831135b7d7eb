/*
 * Checks the Solnonix 1.1 protocol on a versioned File document with three service orders, and on
 * a namespaced output in which the SuspendInformation order fails. Unlike the CSV protocols,
 * operation ids here are the ID element values. The repeat file keeps only the orders whose
 * responses hold Fail.
 */
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Solnonix11Tests
    {
        public const string Input = @"<File version=""1.1"" date=""2024-05-06"" number=""7"" client=""ACME"">
  <Input>
    <ServiceOrder><RemoveCase><ID>c1</ID></RemoveCase></ServiceOrder>
    <ServiceOrder><SuspendInformation><ID>i2</ID><Date>2024-06-01</Date></SuspendInformation></ServiceOrder>
    <ServiceOrder><RemoveInformation><ID>i3</ID></RemoveInformation></ServiceOrder>
  </Input>
</File>";

        public const string Output = @"<File xmlns=""http://www.debt-registry.example/schema1.0"" date=""2024-05-07"" number=""7"" client=""ACME"">
  <Output>
    <ServiceResponse><RemoveCase><ID>c1</ID><Success>c1</Success></RemoveCase></ServiceResponse>
    <ServiceResponse><SuspendInformation><ID>i2</ID><Fail><errorCode>12</errorCode><errorMessage>Unknown information</errorMessage></Fail></SuspendInformation></ServiceResponse>
    <ServiceResponse><RemoveInformation><ID>i3</ID><Success>i3</Success></RemoveInformation></ServiceResponse>
  </Output>
</File>";

        private readonly CALRAZO.Protocols.Solnonix_1_1.Protocol _protocol = new CALRAZO.Protocols.Solnonix_1_1.Protocol();

        [Fact]
        public void CanReadOnlyItsVersion()
        {
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            // Recognition depends on the version attribute: the same document marked 1.2 is
            // rejected.
            Assert.False(_protocol.CanRead(new StringReader(Input.Replace(@"""1.1""", @"""1.2"""))));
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
            Assert.Equal(new[] { "c1", "i2", "i3" }, input.Operations.Select(o => o.Id).ToArray());

            // The ManagementOrder is placed after the service orders, yet First returns it, so
            // management orders come first in the report and are described by the new login.
            var withOwnerChange = _protocol.GetInputProtocolReport(new StringReader(Input.Replace("</Input>",
                "<ManagementOrder><ChangeCaseOwner><ID>c4</ID><loginName>nowak</loginName></ChangeCaseOwner></ManagementOrder></Input>")));
            Assert.Equal("New login: nowak", withOwnerChange.Operations.First().Description);

            var output = _protocol.GetOutputProtocolReport(new StringReader(Output));
            // Counts come from the responses: 3 in all, two with Success and one with Fail.
            Assert.Equal(new int?[] { 3, 2, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });
        }

        [Fact]
        public void InputOperationsAreFilteredByType()
        {
            var operations = _protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.RemoveCase, OperationTypeEnum.RemoveInformation });

            Assert.Equal(new[] { OperationTypeEnum.RemoveCase, OperationTypeEnum.RemoveInformation }, operations.Select(o => o.OperationType).ToArray());
            // Filtering keeps the document order of the matching orders and drops the
            // SuspendInformation order.
            Assert.Equal(new[] { "c1", "i3" }, operations.Select(o => o.Id).ToArray());
        }

        [Fact]
        public void RepeatFileKeepsTheFailedOrders()
        {
            var repeat = _protocol.DeserializeInput(new StringReader(_protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output))));

            // Only the failed i2 order is kept, and the client attribute of the File element is
            // carried over.
            var order = Assert.Single(repeat.Item.ServiceOrder);
            Assert.Equal("i2", ((CALRAZO.Protocols.Solnonix_1_1.Schema.Input.SuspendInformationType)order.Order).ID);
            Assert.Equal("ACME", repeat.client);
        }
    }
}
