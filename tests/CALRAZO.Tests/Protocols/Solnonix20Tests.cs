/*
 * Tests the Solnonix 2.0 protocol, which puts the version in a Header element, wraps each kind of
 * order in a plural section, and gives every order an OrderID. Search orders appear beside service
 * and management orders. The tests cover reading, validation, counts, filtering and repeat files,
 * including a repeat file built from an input that lacks one section.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Solnonix_2_0.Schema.Input;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Solnonix20Tests
    {
        /// <summary>
        /// The input has four orders across three sections; the SearchMe order has an OrderID but
        /// no ID.
        /// </summary>
        public const string Input = @"<Input>
  <Header><Date>2024-05-06</Date><Number>7</Number><Version>2.0</Version><ClientID>ACME</ClientID></Header>
  <ServiceOrders>
    <ServiceOrder><RemoveCase><OrderID>1</OrderID><ID>c1</ID></RemoveCase></ServiceOrder>
    <ServiceOrder><SuspendInformation><OrderID>2</OrderID><ID>i2</ID><DateFrom>2024-06-01</DateFrom></SuspendInformation></ServiceOrder>
  </ServiceOrders>
  <ManagementOrders>
    <ManagementOrder><ChangeCaseOwner><OrderID>3</OrderID><ID>c3</ID><LoginName>nowak</LoginName></ChangeCaseOwner></ManagementOrder>
  </ManagementOrders>
  <SearchOrders>
    <SearchOrder><SearchMe><OrderID>4</OrderID></SearchMe></SearchOrder>
  </SearchOrders>
</Input>";

        /// <summary>
        /// The output answers all four orders: c1 and c3 succeed, while i2 and search order 4 fail,
        /// giving counts of 4, 2 and 2.
        /// </summary>
        public const string Output = @"<Output>
  <Header><Date>2024-05-07</Date><Number>7</Number><Version>2.0</Version></Header>
  <Response><OrderCount>4</OrderCount><Success>2</Success><Fail>2</Fail></Response>
  <ServiceResponses>
    <ServiceResponse><RemoveCase><OrderID>1</OrderID><ID>c1</ID><Success>c1</Success></RemoveCase></ServiceResponse>
    <ServiceResponse><SuspendInformation><OrderID>2</OrderID><ID>i2</ID><Fail><ErrorCode>12</ErrorCode><ErrorMessage>Unknown information</ErrorMessage></Fail></SuspendInformation></ServiceResponse>
  </ServiceResponses>
  <ManagementResponses>
    <ManagementResponse><ChangeCaseOwner><OrderID>3</OrderID><ID>c3</ID><Success>c3</Success></ChangeCaseOwner></ManagementResponse>
  </ManagementResponses>
  <SearchResponses>
    <SearchResponse><SearchMe><OrderID>4</OrderID><Fail><ErrorCode>5</ErrorCode><ErrorMessage>No report</ErrorMessage></Fail></SearchMe></SearchResponse>
  </SearchResponses>
</Output>";

        private readonly CALRAZO.Protocols.Solnonix_2_0.Protocol _protocol = new CALRAZO.Protocols.Solnonix_2_0.Protocol();

        [Fact]
        public void CanReadOnlyItsVersion()
        {
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            // An output file is also accepted, because it carries the same Header Version of 2.0.
            Assert.True(_protocol.CanRead(new StringReader(Output)));
            Assert.False(_protocol.CanRead(new StringReader(Input.Replace("<Version>2.0</Version>", "<Version>2.1</Version>"))));
        }

        [Fact]
        public void ValidatesAgainstItsSchemas()
        {
            Assert.True(_protocol.ValidateInput(new StringReader(Input)).IsValid);
            Assert.True(_protocol.ValidateOutput(new StringReader(Output)).IsValid);
            // A negative OrderCount fails the output schema.
            Assert.False(_protocol.ValidateOutput(new StringReader(Output.Replace("<OrderCount>4</OrderCount>", "<OrderCount>-4</OrderCount>"))).IsValid);

            var result = _protocol.ValidateInput(new StringReader(Input.Replace("<DateFrom>2024-06-01</DateFrom>", "<DateFrom>June</DateFrom>")));

            Assert.False(result.IsValid);
            Assert.Equal(5, Assert.Single(result.Details).LineNumber);
        }

        [Fact]
        public void ReportsCountOrdersAndResults()
        {
            var input = _protocol.GetInputProtocolReport(new StringReader(Input));
            Assert.Equal(4, input.OrderCount);
            // The search order has no ID, so the report shows the text BRAK for it. The list runs
            // search, then management, then service.
            Assert.Equal(new[] { "BRAK", "c3", "c1", "i2" }, input.Operations.Select(o => o.Id).ToArray());

            var output = _protocol.GetOutputProtocolReport(new StringReader(Output));
            Assert.Equal(new int?[] { 4, 2, 2 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });
            // The per-operation error message comes from the Fail element of i2.
            Assert.Equal("Unknown information", output.Operations.Single(o => o.Id == "i2").Error.Message);
        }

        [Fact]
        public void InputOperationsAreFilteredByType()
        {
            var operations = _protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.SuspendInformation });

            // The input has no DateTo for the suspend order, so the To part of the description
            // reads BRAK.
            Assert.Equal("From: 2024-06-01; To: BRAK", Assert.Single(operations).Description);
        }

        [Fact]
        public void RepeatFileKeepsTheFailedOrders()
        {
            var repeat = _protocol.DeserializeInput(new StringReader(_protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output))));

            // The failed orders i2 and SearchMe are kept. Unlike 1.2, the management list comes
            // back empty rather than null, and the Header ClientID is copied from the input.
            Assert.Equal("i2", ((SuspendInformationType)Assert.Single(repeat.ServiceOrders).Item).ID);
            Assert.IsType<SearchMeType>(Assert.Single(repeat.SearchOrders).Item);
            Assert.Empty(repeat.ManagementOrders);
            Assert.Equal("ACME", repeat.Header.ClientID);
        }

        [Fact]
        public void RepeatFileOfAnInputWithoutASectionKeepsTheFailedOrders()
        {
            // The ManagementOrders element is removed from the input, while the output still
            // answers c3.
            var input = XElement.Parse(Input);
            input.Element("ManagementOrders").Remove();
            var repeatFile = _protocol.GetRepeatFile(new StringReader(input.ToString()), new StringReader(Output));
            var repeat = _protocol.DeserializeInput(new StringReader(repeatFile));

            // The repeat file must still pass the input schema when the source input had no
            // management section.
            Assert.True(_protocol.ValidateInput(new StringReader(repeatFile)).IsValid);
            Assert.Equal("i2", ((SuspendInformationType)Assert.Single(repeat.ServiceOrders).Item).ID);
            Assert.IsType<SearchMeType>(Assert.Single(repeat.SearchOrders).Item);
        }
    }
}
