/*
 * Tests the Solnonix 2.1 protocol and XmlComparer. XmlComparer takes a full batch of AddCase
 * orders and rewrites it as AddCase, UpdateCase and RemoveCase orders against an earlier snapshot.
 * The helpers Case and Batch build minimal valid 2.1 inputs for the comparer tests, and
 * XmlComparer.XmlDocument holds the rewritten batch after GetSnapshot is called.
 */
using System.IO;
using System.Linq;
using System.Xml;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Solnonix_2_1;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Solnonix21Tests
    {
        /// <summary>
        /// The AddMonitorCondition order is identified by its Nip rather than an ID. Its MailTo
        /// value, mnOwner, is an allowed enum value.
        /// </summary>
        public const string Input = @"<Input>
  <Header><Date>2024-05-06</Date><Number>7</Number><Version>2.1</Version><ClientID>ACME</ClientID></Header>
  <ServiceOrders>
    <ServiceOrder><RemoveCase><OrderID>1</OrderID><ID>c1</ID></RemoveCase></ServiceOrder>
    <ServiceOrder><SuspendInformation><OrderID>2</OrderID><ID>i2</ID><DateTo>2030-01-31</DateTo></SuspendInformation></ServiceOrder>
    <ServiceOrder><AddMonitorCondition><OrderID>3</OrderID><Nip>5260001252</Nip><DateFrom>2024-06-01</DateFrom><MailTo>mnOwner</MailTo></AddMonitorCondition></ServiceOrder>
  </ServiceOrders>
</Input>";

        /// <summary>
        /// The monitor order succeeds with m3, so only i2 fails.
        /// </summary>
        public const string Output = @"<Output>
  <Header><Date>2024-05-07</Date><Number>7</Number><Version>2.1</Version></Header>
  <Response><OrderCount>3</OrderCount><Success>2</Success><Fail>1</Fail></Response>
  <ServiceResponses>
    <ServiceResponse><RemoveCase><OrderID>1</OrderID><ID>c1</ID><Success>c1</Success></RemoveCase></ServiceResponse>
    <ServiceResponse><SuspendInformation><OrderID>2</OrderID><ID>i2</ID><Fail><ErrorCode>12</ErrorCode><ErrorMessage>Unknown information</ErrorMessage></Fail></SuspendInformation></ServiceResponse>
    <ServiceResponse><AddMonitorCondition><OrderID>3</OrderID><Nip>5260001252</Nip><Success>m3</Success></AddMonitorCondition></ServiceResponse>
  </ServiceResponses>
</Output>";

        private readonly CALRAZO.Protocols.Solnonix_2_1.Protocol _protocol = new CALRAZO.Protocols.Solnonix_2_1.Protocol();

        [Fact]
        public void CanReadOnlyItsVersion()
        {
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            // A 2.0 version in the header is rejected by the 2.1 reader.
            Assert.False(_protocol.CanRead(new StringReader(Input.Replace("<Version>2.1</Version>", "<Version>2.0</Version>"))));
        }

        [Fact]
        public void ValidatesAgainstItsSchemas()
        {
            Assert.True(_protocol.ValidateInput(new StringReader(Input)).IsValid);
            Assert.True(_protocol.ValidateOutput(new StringReader(Output)).IsValid);
            // A Fail count that is not an integer fails the output schema.
            Assert.False(_protocol.ValidateOutput(new StringReader(Output.Replace("<Fail>1</Fail>", "<Fail>one</Fail>"))).IsValid);

            var result = _protocol.ValidateInput(new StringReader(Input.Replace("<MailTo>mnOwner</MailTo>", "<MailTo>everyone</MailTo>")));

            Assert.False(result.IsValid);
            Assert.Equal(6, Assert.Single(result.Details).LineNumber);
        }

        [Fact]
        public void ReportsCountOrdersAndResults()
        {
            var input = _protocol.GetInputProtocolReport(new StringReader(Input));
            Assert.Equal(3, input.OrderCount);
            // Here the ids follow document order, and the monitor operation uses its Nip as its
            // id.
            Assert.Equal(new[] { "c1", "i2", "5260001252" }, input.Operations.Select(o => o.Id).ToArray());

            var output = _protocol.GetOutputProtocolReport(new StringReader(Output));
            Assert.Equal(new int?[] { 3, 2, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });

            // an input given as the output reads as one order that went through
            var asOutput = _protocol.GetOutputProtocolReport(new StringReader(Input));
            Assert.Equal(new int?[] { 1, 1, 0 }, new[] { asOutput.OrderCount, asOutput.SuccessCount, asOutput.FailCount });
        }

        [Fact]
        public void InputOperationsAreFilteredByType()
        {
            var operations = _protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.AddMonitorCondition });

            // The monitor order has a DateFrom but no DateTo, so the To part of the description
            // reads BRAK.
            Assert.Equal("From: 2024-06-01; To: BRAK", Assert.Single(operations).Description);
        }

        [Fact]
        public void RepeatFileKeepsTheFailedOrders()
        {
            var repeat = _protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output));
            var input = _protocol.DeserializeInput(new StringReader(repeat), true);

            Assert.Equal("i2", ((SuspendInformationType)Assert.Single(input.ServiceOrders).Item).ID);
            // The input has no management section, so ManagementOrders stays null in the repeat
            // file.
            Assert.Null(input.ManagementOrders);

            // a failed monitor order is written back by its own serializer
            repeat = _protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output.Replace("<Success>m3</Success>", "<Fail><ErrorCode>4</ErrorCode></Fail>")));
            // When the monitor order also fails, the repeat file holds two service orders with i2
            // first. The MailTo value must come back as the enum value mnOwner.
            var monitor = (AddMonitorConditionType)_protocol.DeserializeInput(new StringReader(repeat), true).ServiceOrders[1].Item;
            Assert.Equal(CALRAZO.Protocols.Solnonix_2_1.Schema.Common.MonitorNotificationType.mnOwner, monitor.MailTo);
        }

        /// <summary>
        /// Builds one AddCase service order with OrderID "o-" plus the id and the same consumer
        /// debtor every time. The obligation XML is inserted as-is inside CaseObligations.
        /// </summary>
        internal static string Case(string id, string obligation)
        {
            return "<ServiceOrder><AddCase><OrderID>o-" + id + "</OrderID><Case><ID>" + id + "</ID>"
                + "<Debtor><Consumer><FirstName>Jan</FirstName><Surname>Nowak</Surname><Pesel>44051401358</Pesel></Consumer></Debtor>"
                + "<CaseObligations>" + obligation + "</CaseObligations></Case></AddCase></ServiceOrder>";
        }

        /// <summary>
        /// Wraps the given orders in an Input with a 2.1 header that has only Date and Version. The
        /// resulting batch is still expected to validate against the 2.1 input schema.
        /// </summary>
        internal static string Batch(params string[] cases)
        {
            return "<Input><Header><Date>2024-05-06</Date><Version>2.1</Version></Header><ServiceOrders>" + string.Concat(cases) + "</ServiceOrders></Input>";
        }

        [Fact]
        public void ComparerRewritesABatchAsTheDifferenceFromTheLastSnapshot()
        {
            // In each template, {0} is the obligation ID and {1} is the arrears amount.
            const string obligation = "<CaseObligation><ID>{0}</ID><PaymentDate>2024-01-10</PaymentDate><CallSent>2024-02-10</CallSent><Arrears><Amount>{1}</Amount></Arrears></CaseObligation>";
            const string alimony = "<CaseAlimonyObligation><ID>{0}</ID><PaymentDate>2024-01-10</PaymentDate><Arrears><Amount>{1}</Amount></Arrears></CaseAlimonyObligation>";
            var snapshot = Batch(Case("c1", string.Format(alimony, "o1", "100")), Case("c2", string.Format(obligation, "o2", "200")), Case("c4", string.Format(obligation, "o4", "10")));
            // Compared with the snapshot, c1 changes only from 100 to 100.00, c2 rises from 200 to
            // 250, c3 is new, and c4 is missing.
            var comparer = new XmlComparer(Batch(Case("c1", string.Format(alimony, "o1", "100.00")), Case("c2", string.Format(obligation, "o2", "250")), Case("c3", string.Format(obligation, "o3", "30"))));

            comparer.GetSnapshot(snapshot);

            var orders = comparer.XmlDocument.SelectNodes("/Input/ServiceOrders/ServiceOrder/*").Cast<XmlNode>();
            // c1 produces no order, so 100 and 100.00 count as the same amount. The expected
            // sequence puts the added case first, then the update, then the removal.
            Assert.Equal(new[] { "AddCase c3", "UpdateCase c2", "RemoveCase c4" }, orders.Select(o => o.Name + " " + o.SelectSingleNode(".//ID").InnerText).ToArray());
            // The rewritten document must still be valid 2.1 input.
            Assert.True(_protocol.ValidateInput(new StringReader(comparer.XmlDocument.OuterXml)).IsValid);
        }

        [Fact]
        public void ComparerSendsASubstituteCareCaseOnlyWhenItChanged()
        {
            const string care = "<SubstituteCareCaseObligation><ID>{0}</ID><PaymentDate>2024-01-10</PaymentDate><Arrears><Amount>{1}</Amount></Arrears></SubstituteCareCaseObligation>";
            // c1 matches the snapshot exactly, while c2 goes from 200 to 250.
            var comparer = new XmlComparer(Batch(Case("c1", string.Format(care, "o1", "100")), Case("c2", string.Format(care, "o2", "250"))));

            comparer.GetSnapshot(Batch(Case("c1", string.Format(care, "o1", "100")), Case("c2", string.Format(care, "o2", "200"))));

            var orders = comparer.XmlDocument.SelectNodes("/Input/ServiceOrders/ServiceOrder/*").Cast<XmlNode>();
            // Only the changed substitute care case c2 is sent, and the unchanged c1 is dropped.
            Assert.Equal(new[] { "UpdateCase c2" }, orders.Select(o => o.Name + " " + o.SelectSingleNode(".//ID").InnerText).ToArray());
        }
    }
}
