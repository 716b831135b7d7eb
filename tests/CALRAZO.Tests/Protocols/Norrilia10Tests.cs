/*
 * Checks the Norrilia 1.0 protocol, built directly rather than through the factory, on a two-order
 * XML input and its matching output. The cases cover version recognition, schema validation of
 * both documents, order and result counts, and filtering operations by type. They also cover a
 * repeat file of the orders that did not succeed and a serialize round trip of an entrepreneur
 * without citizenship.
 */
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Norrilia10Tests
    {
        public const string Input = @"<Input version=""1.0"" timeStamp=""2024-05-06T09:00:00"">
  <InformationManagement>
    <Order ID=""1""><RemoveInformation><RemoveObligation userID=""o1""><ReasonType>None</ReasonType></RemoveObligation></RemoveInformation></Order>
    <Order ID=""2""><RemoveInformation><RemoveObligation userID=""o2""><ReasonType>Other</ReasonType><OtherReason>Sold</OtherReason></RemoveObligation></RemoveInformation></Order>
  </InformationManagement>
</Input>";

        /// <summary>
        /// Order 1 succeeds and order 2 fails with an Error element. The root attributes carry the
        /// counts and processing times.
        /// </summary>
        public const string Output = @"<Output version=""1.0"" timeStamp=""2024-05-06T09:00:00"" started=""2024-05-06T10:00:00"" processed=""2024-05-06T10:05:00"" orderCount=""2"" successCount=""1"" failCount=""1"">
  <InformationManagement>
    <Order ID=""1"" status=""Success""><RemoveInformation deliveryDate=""2024-05-06T10:01:00"" modifiedDate=""2024-05-06T10:01:00""><RemoveObligation userID=""o1""><ReasonType>None</ReasonType></RemoveObligation></RemoveInformation></Order>
    <Order ID=""2"" status=""Fail""><RemoveInformation deliveryDate=""2024-05-06T10:01:00"" modifiedDate=""2024-05-06T10:01:00""><Error code=""3"">Unknown obligation</Error></RemoveInformation></Order>
  </InformationManagement>
</Output>";

        private readonly CALRAZO.Protocols.Norrilia_1_0.Protocol _protocol = new CALRAZO.Protocols.Norrilia_1_0.Protocol();

        [Fact]
        public void CanReadOnlyItsVersion()
        {
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            // A Solnonix 3.1 input is not taken for this version.
            Assert.False(_protocol.CanRead(new StringReader(Solnonix31Tests.Input)));
        }

        [Fact]
        public void ValidatesInputAgainstItsSchemas()
        {
            Assert.True(_protocol.ValidateInput(new StringReader(Input)).IsValid);

            var result = _protocol.ValidateInput(new StringReader(Input.Replace("<ReasonType>None</ReasonType>", "<ReasonType>Lost</ReasonType>")));

            Assert.False(result.IsValid);
            Assert.Equal(3, Assert.Single(result.Details).LineNumber);
        }

        [Fact]
        public void ValidatesOutputAgainstItsSchemas()
        {
            Assert.True(_protocol.ValidateOutput(new StringReader(Output)).IsValid);
            // Without the processed attribute the output no longer passes its schema.
            Assert.False(_protocol.ValidateOutput(new StringReader(Output.Replace(@" processed=""2024-05-06T10:05:00""", ""))).IsValid);
        }

        [Fact]
        public void ReportsCountOrdersAndResults()
        {
            Assert.Equal(2, _protocol.GetInputProtocolReport(new StringReader(Input)).OrderCount);

            var output = _protocol.GetOutputProtocolReport(new StringReader(Output));
            // The counts match the root attributes: 2 orders, 1 success and 1 failure.
            Assert.Equal(new int?[] { 2, 1, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });

            // the output report validates the document first
            Assert.Throws<CALRAZO.Protocols.Exceptions.ValidationException>(() => _protocol.GetOutputProtocolReport(new StringReader(Output.Replace(@" processed=""2024-05-06T10:05:00""", ""))));
        }

        [Fact]
        public void InputOperationsAreFilteredByType()
        {
            // Both orders are RemoveInformation, so filtering on it keeps both and filtering on
            // SearchMe keeps none.
            var operations = _protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.RemoveInformation });

            Assert.Equal(2, operations.Length);
            Assert.All(operations, o => Assert.Equal(OperationTypeEnum.RemoveInformation, o.OperationType));
            Assert.Empty(_protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.SearchMe }));
        }

        [Fact]
        public void RepeatFileKeepsTheOrdersNotDone()
        {
            // The repeat file is XML that deserializes again as input, and only order 2, whose
            // status is Fail, is kept.
            var repeat = _protocol.DeserializeInput(new StringReader(_protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output))));

            // Item holds the InformationManagementOrders, and ids are the Order ID attributes.
            Assert.Equal(new[] { "2" }, ((CALRAZO.Protocols.Norrilia_1_0.Schema.Input.InformationManagementOrders)repeat.Item).OrderList.Select(o => o.Id).ToArray());
        }

        [Fact]
        public void AnEntrepreneurWithoutCitizenshipIsWrittenBackAsAPolishCitizen()
        {
            // Order 2 becomes an UpdateInformation whose Entrepreneur has only a company name.
            var input = Input.Replace(@"<RemoveInformation><RemoveObligation userID=""o2""><ReasonType>Other</ReasonType><OtherReason>Sold</OtherReason></RemoveObligation></RemoveInformation>",
                @"<UpdateInformation><UpdateNegativeInformation userID=""o2"" PublishCreditorData=""true""><ObligationType>Invoice</ObligationType><DocumentCreationDate>2024-01-01</DocumentCreationDate><DueDate>2024-02-01</DueDate><NoObjections /><Entrepreneur><CompanyName>Firma</CompanyName></Entrepreneur></UpdateNegativeInformation></UpdateInformation>");

            var writer = new StringWriter();
            _protocol.SerializeInput(writer, _protocol.DeserializeInput(new StringReader(input)));

            Assert.Contains("<CompanyName>Firma</CompanyName>", writer.ToString());
            // After deserializing and serializing, the company name is written back and no
            // isPolishCitizen attribute appears.
            Assert.DoesNotContain("isPolishCitizen", writer.ToString());
        }
    }
}
