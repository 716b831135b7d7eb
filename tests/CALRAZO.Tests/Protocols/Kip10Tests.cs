/*
 * Exercises the KIP 1.0 protocol, a semicolon-separated line format, against a five-line sample
 * that holds one case with five orders. The tests cover recognition by the factory,
 * line-and-column validation errors, conversion to Solnonix 3.1 input, conversion of a Solnonix
 * 3.1 answer back to status lines, the operation and count reports, and the repeat file. Input is
 * assembled from shared column fragments, so a test can break a single line by string replacement.
 * ConvertOutput turns the fixed Solnonix answer into KIP output, which the report and repeat-file
 * tests then read.
 */
using System;
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Kip10Tests
    {
        // Columns 10-16: title, currency, arrears, objections status and amount, payment date, call sent.
        private const string Obligation = "01;PLN;100,50;01;;2020-01-10;2020-02-01";

        // Columns 17-34: subject type, the consumer, its address code, address and mailing address.
        private const string Consumer = "01;Jan;Kowalski;80010112345;do;ABC123456;PL;01;PL;00-001;Warszawa;Polna;1;;;;;";

        /// <summary>
        /// Suspension dates are computed from today (tomorrow through thirty days ahead) because
        /// the validator rejects a start earlier than today, and fixed dates would eventually fail.
        /// It is static readonly rather than const because it is computed.
        /// </summary>
        private static readonly string Suspension = DateTime.Today.AddDays(1).ToString("yyyy-MM-dd") + ";" + DateTime.Today.AddDays(30).ToString("yyyy-MM-dd") + ";02";

        // Columns 1-9: id, code, data type, date, time, provider reservation, suspension from, to and flag.
        public static readonly string Input =
            "CASE1;01;02;2024-05-06;10:00;02;;;;" + Obligation + ";" + Consumer + "\n" +
            "CASE1;02;02;2024-05-06;10:00;;;;;13;PLN;80;02;20,00;2020-01-10;2020-02-01;" + Consumer + "\n" +
            "CASE1;03;02;2024-05-06;10:00;;" + Suspension + ";" + Obligation + ";" + Consumer + "\n" +
            "CASE1;04;02;2024-05-06;10:00;;;;;" + Obligation + ";" + Consumer + "\n" +
            "CASE1;05;02;2024-05-06;10:00;;;;;" + Obligation + ";" + Consumer + "\n";

        // The answer to the first two lines: the case added, the update failed.
        private const string SolnonixOutput = @"<Output version=""3.1"" started=""2024-05-06T10:00:00"" processed=""2024-05-06T10:05:00"" orderCount=""2"" successCount=""1"" failCount=""1"">
  <InformationManagement>
    <Order ID=""1"" status=""Success""><AddInformation ID=""CASE1"" informationType=""Case"" /></Order>
    <Order ID=""2"" status=""Fail""><UpdateInformation ID=""CASE1"" informationType=""Case""><Error code=""4"">Unknown case</Error></UpdateInformation></Order>
  </InformationManagement>
</Output>";

        /// <summary>
        /// xUnit creates a new class instance for each test, so every test gets its own protocol
        /// from the factory.
        /// </summary>
        private readonly IProtocol _protocol = new ProtocolFactory().CreateProtocol("KIP", "1.0", null);

        /// <summary>
        /// Converts the fixed Solnonix 3.1 answer into KIP output text for the tests that need that
        /// output.
        /// </summary>
        private string ConvertOutput()
        {
            var writer = new StringWriter();
            _protocol.ConvertSolnonixToOutput(new StringReader(SolnonixOutput), writer);
            return writer.ToString();
        }

        [Fact]
        public void FactoryFindsItByItsLines()
        {
            // The factory has to pick KIP from the file's lines alone; Type and Version are joined
            // with a space and must read "KIP 1.0".
            Assert.Equal("KIP 1.0", string.Join(" ", new ProtocolFactory().CreateProtocolByFile(Input, null).ProtocolInfo.Type, _protocol.ProtocolInfo.Version));
            // The Solnonix and Dormelia samples from other test classes must not be claimed by
            // KIP.
            Assert.False(_protocol.CanRead(new StringReader(Solnonix31Tests.Input)));
            Assert.False(_protocol.CanRead(new StringReader(Dormelia30Tests.Input)));
        }

        [Fact]
        public void ValidFileHasNoErrors()
        {
            Assert.Empty(_protocol.ValidateInput(new StringReader(Input)).Details);
        }

        [Theory]
        [InlineData("CASE1;05", "CASE1;07", 5, 2, "Kod: niepoprawny kod.")]
        [InlineData("CASE1;04;02;2024-05-06;10:00;;;;;01;PLN;100,50;01;;2020-01-10;2020-02-01;01;Jan;Kowalski", "CASE1;04;02;2024-05-06;10:00;;;;;01;PLN;100,50;01;;2020-01-10;2020-02-01;01;Jan;", 4, 19, "Nazwisko: pole jest wymagane.")]
        [InlineData("CASE1;01;02;2024-05-06;10:00;02;;;;01;PLN;100,50;01;;2020-01-10", "CASE1;01;02;2024-05-06;10:00;02;;;;01;PLN;100,50;01;;10.01.2020", 1, 15, "Termin płatności: niepoprawny format.")]
        [InlineData("CASE1;05;02;2024-05-06;10:00;;;;;" + Obligation + ";" + Consumer, "CASE1", 5, 0, "Wiersz ma za mało kolumn.")]
        [InlineData("CASE1;01;02;2024-05-06;10:00;02;;;;01;PLN;100,50", "CASE1;01;02;2024-05-06;10:00;02;;;;01;PLN;", 1, 12, "Zaległość: pole jest wymagane.")]
        [InlineData("CASE1;04;02;2024-05-06;10:00;;;;;" + Obligation + ";01;Jan;Kowalski;80010112345;do;ABC123456;PL;01;", "CASE1;04;02;2024-05-06;10:00;;;;;" + Obligation + ";01;Jan;Kowalski;80010112345;do;ABC123456;PL;;", 4, 24, "Kod adresu: pole jest wymagane.")]
        [InlineData("CASE1;04;02;2024-05-06;10:00;;;;;01;PLN;100,50;01;;2020-01-10;2020-02-01", "CASE1;04;02;2024-05-06;10:00;;;;;01;PLN;100,50;01;;2020-01-10;x2020-02-01", 4, 16, "Data wezwania do zapłaty: niepoprawny format.")]
        [InlineData("CASE1;05;02;2024-05-06;10:00;;;;;01;PLN;100,50;01;;2020-01-10", "CASE1;05;02;2024-05-06;10:00;;;;;01;PLN;100,50;01;;2020-02-30", 5, 15, "Termin płatności: data musi być wcześniejsza niż 60 dni przed dniem dzisiejszym.")]
        public void ErrorsNameTheirLineColumnAndField(string valid, string invalid, int line, int column, string message)
        {
            var detail = Assert.Single(_protocol.ValidateInput(new StringReader(Input.Replace(valid, invalid))).Details);

            Assert.Equal(new object[] { line, column, message }, new object[] { detail.LineNumber, detail.ColumnNumber, detail.Message });
        }

        [Fact]
        public void ASuspensionDateThatIsNoDayIsAnErrorOfItsColumn()
        {
            var detail = Assert.Single(_protocol.ValidateInput(new StringReader(Input.Replace(Suspension, "2099-02-30;2099-12-31;02"))).Details);

            Assert.Equal(new object[] { 3, 7, "Zawieszone od: data nie może być wcześniejsza niż dzisiejsza." }, new object[] { detail.LineNumber, detail.ColumnNumber, detail.Message });
        }

        [Fact]
        public void EachOrderConvertsToAValidSolnonix31Order()
        {
            var writer = new StringWriter();
            // The KIP file is converted into Solnonix 3.1 XML, which a separate 3.1 protocol then
            // validates and deserializes.
            _protocol.ConvertInputToSolnonix(new StringReader(Input), writer);
            var solnonix = new CALRAZO.Protocols.Solnonix_3_1.Protocol();

            // Validation is run a second time only to put its text into the failure message.
            Assert.True(solnonix.ValidateInput(new StringReader(writer.ToString())).IsValid, solnonix.ValidateInput(new StringReader(writer.ToString())).ToString());
            // The root Item is cast to InformationManagementOrders; any other item type would
            // throw InvalidCastException here.
            var orders = ((InformationManagementOrders)solnonix.DeserializeInput(new StringReader(writer.ToString())).Item).Order;
            Assert.Equal(new[] { "AddInformation", "UpdateInformation", "SuspendInformation", "UnsuspendInformation", "RemoveInformation" },
                orders.Select(o => o.InformationManagementOrderType.ToString()).ToArray());
            var addCase = (AddCase)((AddInformation)orders[0].Item).Item;
            var consumer = (Consumer)addCase.Debtor.Item;
            // The address is flattened into three lines: street and number, then zip code and
            // city, then country.
            Assert.Equal(new[] { "Polna 1", "00-001 Warszawa", "PL" }, consumer.Address.Line);
            var added = ((AddCaseObligations)Assert.Single(addCase.Items)).Obligation.Single();
            // Title code 01 becomes a text obligation type, 100,50 with its decimal comma becomes
            // 100.5m, and status code 01 sets NoObjections to true.
            Assert.Equal(new object[] { "CASE1", "Umowa sprzedaży", 100.5m, true }, new object[] { added.UserId, added.ObligationTypeNode, added.Arrears.Amount, added.NoObjections });
            var updated = ((UpdateCaseObligations)Assert.Single(((UpdateCase)((UpdateInformation)orders[1].Item).Item).Items)).Obligation.Single();
            Assert.Equal(new object[] { "Umowa pożyczki", "20,00" }, new object[] { updated.ObligationTypeNode, updated.Objections });
        }

        [Fact]
        public void Solnonix31OutputConvertsToStatusLines()
        {
            // Each answered order yields one line: id, two-digit order number, message and error
            // text. A success leaves the last two empty; the failure turns error code 4 into an
            // English message followed by the error's own text.
            Assert.Equal(new[] { "CASE1;01;;", "CASE1;02;Element with specified ID does not exist.;Unknown case" },
                ConvertOutput().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void ReportsListTheOperationsAndCountTheResults()
        {
            // Only the three requested operation types come back, in file order, so the update and
            // unsuspend lines are left out.
            var operations = _protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.AddCase, OperationTypeEnum.SuspendCase, OperationTypeEnum.RemoveCase });
            Assert.Equal(new[] { "AddCase CASE1", "SuspendCase CASE1", "RemoveCase CASE1" }, operations.Select(o => o.OperationType + " " + o.Id).ToArray());
            // The add operation's description summarises the debtor and its single obligation,
            // giving the amount and currency as written in the file.
            Assert.Equal("Konsument: Jan Kowalski; Pesel: 80010112345 Zobowiązań: 1 na kwotę 100,50 PLN", operations[0].Description);

            // The converted KIP output is read back, and its counts must match the answer's
            // header: 2 orders, 1 success, 1 failure.
            var output = _protocol.GetOutputProtocolReport(new StringReader(ConvertOutput()));
            Assert.Equal(new int?[] { 2, 1, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });
        }

        [Fact]
        public void RepeatFileHoldsTheLinesOfFailedOrders()
        {
            // Only order 2 failed, so the repeat file must equal exactly the second input line,
            // which Split leaves without its newline.
            Assert.Equal(Input.Split('\n')[1], _protocol.GetRepeatFile(new StringReader(Input), new StringReader(ConvertOutput())));
        }
    }
}
