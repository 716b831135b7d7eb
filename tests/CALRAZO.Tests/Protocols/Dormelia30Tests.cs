/*
 * Tests the DORMELIA 3.0 protocol. Its file has main lines (ADC adds a case, RMC removes one), and
 * sub-lines such as OBL obligations and the NTC notification follow the main line they belong to.
 * Input converts to a Solnonix 3.1 input that must validate and deserialise. A Solnonix 3.1 answer
 * is written back as lines of the answered orders with their status. ConvertOutput passes the
 * fixed answer, or an edited copy, through the protocol, and its text also feeds the report and
 * repeat-file tests.
 */
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Dormelia30Tests
    {
        // An add-case with an obligation and a notification, then a removal.
        public const string Input =
            "ADC;CM;V;CASE1;;;;;Jan;;Kowalski;PESEL;80010112345;;;ul. Polna 1;00-001 Warszawa;;;;;;\n" +
            "OBL;ST;;OBL1;;;;;PLN;100,50;200;2020-01-10;nie;;2020-02-01;Invoice;FV/1/2020\n" +
            "NTC;NR;;;;;;;ul. Polna 1;00-001 Warszawa;;;jan@example.com\n" +
            "RMC;;;CASE2\n";

        // The answer to the input: the case added, the removal failed.
        public const string SolnonixOutput = @"<Output version=""3.1"" started=""2024-05-06T10:00:00"" processed=""2024-05-06T10:05:00"" orderCount=""2"" successCount=""1"" failCount=""1"">
  <InformationManagement>
    <Order ID=""1"" status=""Success""><AddInformation ID=""CASE1"" informationType=""Case""><Case userID=""CASE1""><Debtor><Consumer>
      <FirstName>Jan</FirstName><Surname>Kowalski</Surname><IdentityNumber><Pesel>80010112345</Pesel></IdentityNumber>
      <Address><Line>ul. Polna 1</Line></Address><MailingAddress><Line>ul. Polna 1</Line></MailingAddress></Consumer></Debtor>
      <Obligations><Obligation userID=""OBL1""><Title>FV/1/2020</Title><Type>Invoice</Type><CallSent>2020-02-01</CallSent><PaymentDate>2020-01-10</PaymentDate><Arrears>100.5</Arrears><NoObjections>true</NoObjections></Obligation></Obligations>
    </Case></AddInformation></Order>
    <Order ID=""4"" status=""Fail""><RemoveInformation ID=""CASE2"" informationType=""Case""><Error code=""3"">Unknown case</Error></RemoveInformation></Order>
  </InformationManagement>
</Output>";

        private readonly IProtocol _protocol = new ProtocolFactory().CreateProtocol("DORMELIA", "3.0", null);

        private string ConvertOutput(string solnonixOutput = SolnonixOutput)
        {
            var writer = new StringWriter();
            _protocol.ConvertSolnonixToOutput(new StringReader(solnonixOutput), writer);
            return writer.ToString();
        }

        [Fact]
        public void FactoryFindsItByItsLines()
        {
            // Type comes from the protocol the factory detected, and the version from this one. A
            // file that starts with a sub-line cannot be read as this protocol.
            Assert.Equal("DORMELIA 3.0", string.Join(" ", new ProtocolFactory().CreateProtocolByFile(Input, null).ProtocolInfo.Type, _protocol.ProtocolInfo.Version));
            Assert.False(_protocol.CanRead(new StringReader(Solnonix31Tests.Input)));
            Assert.False(_protocol.CanRead(new StringReader("OBL;ST;;OBL1\n")));
        }

        [Fact]
        public void ValidFileHasNoErrors()
        {
            Assert.Empty(_protocol.ValidateInput(new StringReader(Input)).Details);
        }

        [Theory]
        [InlineData("RMC;;;CASE2", "XYZ;;;CASE2", 4, 1, "Kod: niepoprawny kod.")]
        [InlineData("ADC;CM;V;CASE1;;;;;Jan;;Kowalski;", "ADC;CM;V;CASE1;;;;;Jan;;;", 1, 11, "Nazwisko: pole jest wymagane.")]
        [InlineData("2020-01-10;nie", "10.01.2020;nie", 2, 12, "Termin płatności: niepoprawny format.")]
        [InlineData("2020-02-01;Invoice", "2099-02-01;Invoice", 2, 15, "Data wezwania do zapłaty: data musi być wcześniejsza niż 30 dni przed dniem dzisiejszym.")]
        public void ErrorsNameTheirLineColumnAndField(string valid, string invalid, int line, int column, string message)
        {
            // Each case changes one field of the valid input, so exactly one detail appears. Lines
            // and columns count from 1: the code is column 1, the surname column 11 and the
            // payment date column 12. A future call date fails the 30-day rule.
            var detail = Assert.Single(_protocol.ValidateInput(new StringReader(Input.Replace(valid, invalid))).Details);

            Assert.Equal(new object[] { line, column, message }, new object[] { detail.LineNumber, detail.ColumnNumber, detail.Message });
        }

        [Fact]
        public void SubLinesMustFollowAMainLineThatTakesThem()
        {
            var orphan = Assert.Single(_protocol.ValidateInput(new StringReader("OBL;ST;;OBL1\n" + Input)).Details);
            Assert.Equal(new object[] { 1, "Wiersz podrzędny musi następować po wierszu głównym." }, new object[] { orphan.LineNumber, orphan.Message });

            var details = _protocol.ValidateInput(new StringReader(Input.Replace("OBL;ST;;OBL1", "OBL;ST;;CASE1") + "NTC;NR;;;;;;;a;b;;;c@example.com\n")).Details;
            Assert.Equal(new[] { "Identyfikator: wiersz podrzędny ma ten sam identyfikator co wiersz główny.", "Ten kod nie dopuszcza wierszy podrzędnych." },
                details.Select(d => d.Message).ToArray());
            Assert.Equal(new[] { 1, 4 }, details.Select(d => d.LineNumber).ToArray());
        }

        [Fact]
        public void InputConvertsToAValidSolnonix31Document()
        {
            var writer = new StringWriter();
            // The written document deserialises back. "100,50" is read with a decimal comma as
            // 100.5, and "nie" in the OBL line comes out as NoObjections true.
            _protocol.ConvertInputToSolnonix(new StringReader(Input), writer);
            var solnonix = new CALRAZO.Protocols.Solnonix_3_1.Protocol();

            Assert.True(solnonix.ValidateInput(new StringReader(writer.ToString())).IsValid);
            var orders = ((CALRAZO.Protocols.Solnonix_3_1.Schema.Input.InformationManagementOrders)solnonix.DeserializeInput(new StringReader(writer.ToString())).Item).Order;
            Assert.Equal(new[] { "1", "4" }, orders.Select(o => o.Id).ToArray());
            var addCase = (CALRAZO.Protocols.Solnonix_3_1.Schema.Common.AddCase)((CALRAZO.Protocols.Solnonix_3_1.Schema.Input.AddInformation)orders[0].Item).Item;
            var obligation = ((CALRAZO.Protocols.Solnonix_3_1.Schema.Common.AddCaseObligations)Assert.Single(addCase.Items)).Obligation.Single();
            Assert.Equal(new object[] { "OBL1", 100.5m, true, "jan@example.com" }, new object[] { obligation.UserId, obligation.Arrears.Amount, obligation.NoObjections, addCase.Notify.Email });
        }

        [Fact]
        public void Solnonix31OutputConvertsToLinesOfTheAnsweredOrders()
        {
            // Each answered order gives its main line, with the order id in the id column and
            // status S or E, followed by its sub-lines. A failed order carries the message and
            // code instead of data. The amount is written with a decimal comma and two decimals,
            // and Invoice gets its Polish name.
            Assert.Equal(new[]
            {
                "ADC;CM;;1;S;;;;;Jan;;Kowalski;PESEL;80010112345;;;ul. Polna 1;;;;ul. Polna 1;;;",
                "OBL;ST;;OBL1;;;;;;PLN;100,50;;2020-01-10;;;2020-02-01;Faktura;FV/1/2020",
                "RMC;;;4;E;Unknown case;3;;"
            }, ConvertOutput().Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries));
        }

        [Fact]
        public void OutputWithoutAddressesOrDebtConvertsAndNamesTheExecutiveTitle()
        {
            var output = SolnonixOutput.Replace("<Address><Line>ul. Polna 1</Line></Address><MailingAddress><Line>ul. Polna 1</Line></MailingAddress>", "")
                .Replace("<Obligations>", "<AlimonyObligations><AlimonyObligation userID=\"OBL2\"><Title>2019-12</Title><PaymentDate>2020-01-10</PaymentDate><Arrears>50</Arrears><NoObjections>true</NoObjections></AlimonyObligation></AlimonyObligations>" +
                    "<ExecutiveObligations><ExecutiveObligation userID=\"OBL3\"><Type>Sentence</Type><Date>2019-11-05</Date><CallSent>2020-02-01</CallSent><PaymentDate>2020-01-10</PaymentDate><Arrears>70</Arrears><NoObjections>true</NoObjections></ExecutiveObligation></ExecutiveObligations><Obligations>");

            var lines = ConvertOutput(output).Split(new[] { System.Environment.NewLine }, System.StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[]
            {
                "ADC;CM;;1;S;;;;;Jan;;Kowalski;PESEL;80010112345;;;;;;;;;;",
                "OBL;AL;;OBL2;;;;;;PLN;50,00;;2020-01-10;;;;2019-12",
                "OBL;EX;;OBL3;;;;;;PLN;70,00;;2020-01-10;;;2020-02-01;Wyrok;;;2019-11-05"
            }, new[] { lines[0], lines[2], lines[3] });
        }

        [Fact]
        public void CaseTakesOnlyOneNotification()
        {
            // A second NTC under one main line produces a single detail, reported on that main
            // line.
            var detail = Assert.Single(_protocol.ValidateInput(new StringReader(Input.Replace("NTC;NR;;", "NTC;NR;;N1;;;;;a;b;;;c@example.com\nNTC;NR;;N2"))).Details);
            Assert.Equal(new object[] { 1, "Dozwolone jest tylko jedno powiadomienie." }, new object[] { detail.LineNumber, detail.Message });
        }

        [Fact]
        public void ReportsCountMainLinesAndResults()
        {
            // Only main lines count as operations, each with its case id. The report read from the
            // written answer counts two orders: one success and one failure.
            var operations = _protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.AddCase, OperationTypeEnum.RemoveCase });
            Assert.Equal(new[] { "AddCase CASE1", "RemoveCase CASE2" }, operations.Select(o => o.OperationType + " " + o.Id).ToArray());

            var output = _protocol.GetOutputProtocolReport(new StringReader(ConvertOutput()));
            Assert.Equal(new int?[] { 2, 1, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });
        }

        [Fact]
        public void RepeatFileHoldsTheFailedOrdersLines()
        {
            // The repeat file is built from this protocol's own answer lines. With only the
            // removal failed, just its line comes back, with no trailing break. With every status
            // turned to E, the whole input comes back, sub-lines included, in platform line
            // breaks.
            Assert.Equal("RMC;;;CASE2", _protocol.GetRepeatFile(new StringReader(Input), new StringReader(ConvertOutput())));
            Assert.Equal(Input.Replace("\n", System.Environment.NewLine).TrimEnd(),
                _protocol.GetRepeatFile(new StringReader(Input), new StringReader(ConvertOutput().Replace(";S;", ";E;"))));
        }
    }
}
