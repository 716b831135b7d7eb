/*
 * Tests the DORMELIA 2.0 protocol. It covers recognising the protocol's files, validation,
 * converting its rows to a Solnonix 2.1 input, writing Solnonix answers and the orders of a
 * Solnonix input back as rows, the reports, and the repeat file. xUnit creates a new instance for
 * each test and calls Dispose afterwards, so every test runs in the culture set by the constructor
 * and the saved culture comes back after it. Row fills the single consumer template, Input holds
 * rows of every operation code, and the two answer documents feed the output tests.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Exceptions;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    /// <summary>
    /// Run in the Polish culture that the protocol's amounts and dates are read and written in.
    /// </summary>
    public class Dormelia20Tests : IDisposable
    {
        // 41 columns: operation, debtor kind, case id, debtor, obligation id (26) ... suspension date (35)
        private const string Consumer = "{0};CM;{1};;;;;;;;;;;Jan;;Kowalski;;ul. Długa 1;00-950 Warszawa;;;;44051401358;;;;{2};Faktura;100.50;50;PLN;2024-01-10;;;2024-02-01;{3};;;;;";

        /// <summary>
        /// The ADD rows for c1 appear twice so they merge into one case. UPD carries the ^V
        /// extension, SSP has an end date and USP follows it for the same obligation, RMO carries
        /// ^R, and GAC has no ids. That makes nine orders after the merge.
        /// </summary>
        internal static readonly string Input = Lines("#header",
            Row("ADD", "c1", "o1"), Row("ADD", "c1", "o2"), Row("UPD^V", "c2", "o3"), Row("RMV", "c3", ""),
            Row("SSP", "c4", "o4", "2030-01-31"), Row("USP", "c4", "o4"), Row("ADO", "c5", "o5"), Row("UPO", "c5", "o6"), Row("RMO^R", "c5", "o7"), Row("GAC", "", ""));

        /// <summary>
        /// Holds three service responses: a verified, successful AddCase; a RemoveCase that failed
        /// with an error message; and an AddCaseObligation known only by the registry's ID, not the
        /// client's IDProperty.
        /// </summary>
        internal const string ServiceOutput = @"<Output><Header><Date>2024-05-07</Date><Version>2.1</Version></Header><ServiceResponses>
  <ServiceResponse><AddCase><OrderID>1</OrderID><VerifyResult><Case><IDProperty>c1</IDProperty><Debtor><Consumer><FirstName>Jan</FirstName><Surname>Kowalski</Surname><Pesel>44051401358</Pesel></Consumer></Debtor>
    <CaseObligations><CaseObligation><IDProperty>o1</IDProperty><Title>Faktura</Title><PaymentDate>2024-01-10</PaymentDate><CallSent>2024-02-01</CallSent><Arrears><Amount>50</Amount></Arrears></CaseObligation></CaseObligations></Case></VerifyResult>
    <IDProperty>c1</IDProperty><Success>c1</Success></AddCase></ServiceResponse>
  <ServiceResponse><RemoveCase><OrderID>2</OrderID><IDProperty>c3</IDProperty><Fail><ErrorCode>12</ErrorCode><ErrorMessage>Nieznana sprawa</ErrorMessage></Fail></RemoveCase></ServiceResponse>
  <ServiceResponse><AddCaseObligation><OrderID>3</OrderID><ID>9f1c</ID><Success>9f1c</Success></AddCaseObligation></ServiceResponse>
</ServiceResponses></Output>";

        /// <summary>
        /// A GetCases answer with one legal-person case holding two obligations; the second has no
        /// IDProperty from the client.
        /// </summary>
        internal const string CasesOutput = @"<Output><Header><Date>2024-05-07</Date><Version>2.1</Version></Header><ManagementResponses><ManagementResponse><GetCases><OrderID>9</OrderID><Success>
  <Case><ID>s1</ID><IDProperty>c1</IDProperty><Debtor><LegalPerson><Name>ACME</Name><Nip>5260001252</Nip><SeatAddress><Line>ul. Długa 1</Line><Line>00-950 Warszawa</Line></SeatAddress></LegalPerson></Debtor><CaseObligations>
    <CaseObligation><ID>s2</ID><IDProperty>o1</IDProperty><Title>Faktura</Title><PaymentDate>2024-01-10</PaymentDate><CallSent>2024-02-01</CallSent><Arrears><Amount>50</Amount></Arrears></CaseObligation>
    <CaseObligation><ID>s3</ID><Title>Umowa</Title><PaymentDate>2024-01-10</PaymentDate><CallSent>2024-02-01</CallSent><Arrears><Amount>7</Amount></Arrears></CaseObligation></CaseObligations></Case>
</Success></GetCases></ManagementResponse></ManagementResponses></Output>";

        /// <summary>
        /// Field initialisers run before the constructor body, so this captures the culture that
        /// was in place before the switch, and Dispose can restore it.
        /// </summary>
        private readonly CultureInfo _culture = CultureInfo.CurrentCulture;

        private readonly IProtocol _protocol = new ProtocolFactory().CreateProtocol("DORMELIA", "2.0", null);

        public Dormelia20Tests()
        {
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = _culture;
        }

        /// <summary>
        /// Fills the template's four placeholders: operation with its extension, case id,
        /// obligation id and suspension end date. An empty id leaves its column blank.
        /// </summary>
        private static string Row(string operation, string caseId, string id, string suspendedTo = "")
        {
            return string.Format(Consumer, operation, caseId, id, suspendedTo);
        }

        private static string Lines(params string[] lines)
        {
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// Writes the Solnonix document as rows and drops empty entries, so a trailing line break
        /// does not add an empty element.
        /// </summary>
        private static string[] Output(IProtocol protocol, string solnonix)
        {
            var output = new StringWriter();
            protocol.ConvertSolnonixToOutput(new StringReader(solnonix), output);
            return output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void ReadsOnlyLinesOfItsOperationCodes()
        {
            // A single line with an unknown operation code makes the whole file unreadable, and so
            // does another protocol's file. The factory picks version 2.0 from the content alone.
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            Assert.False(_protocol.CanRead(new StringReader(Input + Environment.NewLine + Row("XYZ", "c9", "o9"))));
            Assert.False(_protocol.CanRead(new StringReader(Solnonix21Tests.Input)));
            Assert.Equal("2.0", new ProtocolFactory().CreateProtocolByFile(Input, null).ProtocolInfo.Version);
            // blank lines are skipped, as the reader skips them
            Assert.True(_protocol.CanRead(new StringReader(Lines(Row("ADD", "c1", "o1"), "", " ", Row("RMV", "c3", "")))));
        }

        [Fact]
        public void ValidationGivesTheCheckersMessagesWithTheirLines()
        {
            Assert.True(_protocol.ValidateInput(new StringReader(Input)).IsValid);

            var result = _protocol.ValidateInput(new StringReader(Lines(Row("ADD", "c1", "o1").Replace("44051401358", "4405"), Row("ADD", "c2", ""))));

            Assert.Equal(new[] { "1: PESEL (4405) niezgodny z formatem w linii: 1, Nazwa parametru: pesel", "2: Brak identyfikatora zobowiązania" },
                result.Details.Select(d => d.LineNumber + ": " + d.Message).ToArray());
            Assert.Equal(27, result.Details[1].ColumnNumber);
            // an order that its converter refuses
            var suspension = Assert.Single(_protocol.ValidateInput(new StringReader(Lines("#", Row("SSP", "c4", "o4", "2020-01-31")))).Details);
            Assert.StartsWith("2: Data końca zawieszenia zobowiązania musi być datą przyszłą.", suspension.LineNumber + ": " + suspension.Message);
            // Conversion validates first and throws ValidationException when the input has errors.
            Assert.Throws<ValidationException>(() => _protocol.ConvertInputToSolnonix(new StringReader(Input.Replace("44051401358", "4405")), new StringWriter()));
        }

        [Fact]
        public void ConvertsEachOperationToSolnonix21()
        {
            // The two c1 ADD rows become one AddCase with both obligations. ^V adds a
            // VerifyResult, ^R on RMO adds ForceRemoveCase, the SSP date becomes DateTo, and GAC
            // goes to the management orders instead of the service orders.
            var output = new StringWriter();
            _protocol.ConvertInputToSolnonix(new StringReader(Input), output);

            var result = new CALRAZO.Protocols.Solnonix_2_1.Protocol().ValidateInput(new StringReader(output.ToString()));
            Assert.True(result.IsValid, result.ToString());
            var document = XDocument.Parse(output.ToString()).Root;
            var orders = document.Element("ServiceOrders").Elements().Select(o => o.Elements().Single()).ToList();
            Assert.Equal(new[] { "AddCase", "UpdateCase", "RemoveCase", "SuspendCaseObligation", "UnsuspendCaseObligation", "AddCaseObligation", "UpdateCaseObligation", "RemoveCaseObligation" },
                orders.Select(o => o.Name.LocalName));
            Assert.Equal(new[] { "o1", "o2" }, orders[0].Descendants("CaseObligation").Select(o => o.Element("IDProperty").Value));
            Assert.NotNull(orders[1].Element("VerifyResult"));
            Assert.Equal("2030-01-31", orders[3].Element("DateTo").Value);
            Assert.Equal("o7", orders[7].Element("IDProperty").Value);
            Assert.NotNull(orders[7].Element("ForceRemoveCase"));
            Assert.NotNull(document.Element("ManagementOrders").Element("ManagementOrder").Element("GetCases"));
        }

        [Fact]
        public void ConvertsTheConsumersBirthdayAndEachMergedLinesOwnFlags()
        {
            // the first line asks to verify the case and suspends its obligation; the second, merged, has no flags
            var input = Lines(Row("ADD^VF", "c1", "o1", "2030-01-31").Replace(";;44051401358;", ";1944-05-14;44051401358;"),
                Row("ADD", "c1", "o2").Replace(";;44051401358;", ";1944-05-14;44051401358;"));
            // The birthday column becomes the consumer's Birthday. Flags stay with their own line:
            // the merged second line adds an obligation without SuspendedTo.
            var output = new StringWriter();
            _protocol.ConvertInputToSolnonix(new StringReader(input), output);

            var addCase = XDocument.Parse(output.ToString()).Root.Element("ServiceOrders").Descendants("AddCase").Single();
            Assert.Equal("1944-05-14", addCase.Descendants("Birthday").Single().Value);
            Assert.NotNull(addCase.Element("VerifyResult"));
            Assert.Equal(new[] { "2030-01-31", null }, addCase.Descendants("CaseObligation").Select(o => (string)o.Element("SuspendedTo")));
        }

        [Fact]
        public void WritesServiceResponsesWithTheirResults()
        {
            // After the header row, each answered order becomes one row of the 41 input columns
            // plus status code and error description (43 in all). The AddCaseObligation known only
            // by ID gets no row, which gives 3 lines. The verified AddCase is written as ADD^V
            // with status S and an empty description.
            var lines = Output(_protocol, ServiceOutput);

            Assert.Equal(3, lines.Length);
            Assert.StartsWith("#OperationType;InformationType;CaseId;", lines[0]);
            Assert.EndsWith(";NotifyAddress 4;StatusCode;ErrorDescription", lines[0]);
            var added = lines[1].Split(';');
            Assert.Equal(new[] { "ADD^V", "CM", "c1", "Jan", "Kowalski", "44051401358", "o1", "Faktura", "50", "S", "" },
                new[] { 0, 1, 2, 13, 15, 22, 26, 27, 29, 41, 42 }.Select(i => added[i]));
            // A failed order keeps only its operation and case id. The next 38 columns stay empty,
            // so F lands at index 41 and the error message at 42.
            Assert.Equal("RMV;;c3;" + new string(';', 38) + "F;Nieznana sprawa", lines[2]);
            // the additional columns are separated by the file's separator too
            var piped = new ProtocolFactory().CreateProtocol("DORMELIA", "2.0", new Dictionary<string, string> { { CsvProtocol.CsvSeparator, "|" }, { CsvProtocol.CsvAdditionalColumnCount, "2" } });
            // With two additional columns, the row gains two empty fields after the error
            // description.
            Assert.Equal("RMV||c3|" + new string('|', 38) + "F|Nieznana sprawa||", Output(piped, ServiceOutput)[2]);

            // the obligation added without the client's id is left out with a warning
            var warning = Assert.Single(_protocol.ValidateOutput(new StringReader(ServiceOutput)).Details);
            Assert.Equal("Zlecenie z identyfikatorem ID (GUID) nie jest obsługiwane.", warning.Message);
        }

        [Fact]
        public void WritesTheCasesOfGetCasesUnderTheOperationAsked()
        {
            // Rows for GetCases take their operation code and extension from the options. These
            // rows have 47 columns, four more than service rows: the registry's obligation ID is
            // at index 45 and the description at 46.
            var protocol = new ProtocolFactory().CreateProtocol("DORMELIA", "2.0", new Dictionary<string, string>
            {
                { CsvProtocol.CsvGetCasesResponseOperation, "UPD" },
                { CsvProtocol.CsvGetCasesResponseOperationExtension, "^V" }
            });

            var lines = Output(protocol, CasesOutput).Select(l => l.Split(';')).ToList();

            Assert.Equal(3, lines.Count);
            Assert.Equal(47, lines[0].Length);
            // LP marks a legal-person debtor. The first obligation has the client's id, so its
            // registry-id column stays empty.
            Assert.Equal(new[] { "ErrorDescription", "UPD^V", "LP", "c1", "ACME", "5260001252", "ul. Długa 1", "o1", "Faktura", "" },
                new[] { lines[0][46], lines[1][0], lines[1][1], lines[1][2], lines[1][3], lines[1][4], lines[1][9], lines[1][26], lines[1][27], lines[1][45] });
            // an obligation without the client's id keeps only its ids, with the registry's id and why
            Assert.Equal(new[] { "UPD^V", "", "c1", "5260001252", "", "", "s3" }, new[] { 0, 1, 2, 4, 26, 27, 45 }.Select(i => lines[2][i]));
            Assert.StartsWith("(1) Brak Identyfikatora nadawanego przez Klienta", lines[2][46]);
        }

        [Fact]
        public void ReadsBackTheCasesOfGetCasesItWrote()
        {
            var protocol = new ProtocolFactory().CreateProtocol("DORMELIA", "2.0", new Dictionary<string, string> { { CsvProtocol.CsvGetCasesResponseOperation, "UPD" } });
            // the obligation without the client's id is written with only its ids, which don't read back
            var cases = XDocument.Parse(CasesOutput);
            cases.Descendants("CaseObligation").Last().Remove();

            // The written rows, header included, go straight back into ValidateInput, so the
            // output format and the input format must stay in step.
            var result = protocol.ValidateInput(new StringReader(string.Join(Environment.NewLine, Output(protocol, cases.ToString()))));

            Assert.True(result.IsValid, result.ToString());
        }

        [Fact]
        public void WritesTheCaseOrdersOfASolnonixInput()
        {
            // The orders of a Solnonix input are written as rows too: RemoveCase as RMV and
            // GetCases as GAC. SuspendCase yields no row, since only two rows follow the header.
            var input = @"<Input><Header><Date>2024-05-06</Date></Header><ServiceOrders><ServiceOrder><RemoveCase><IDProperty>c3</IDProperty></RemoveCase></ServiceOrder>
<ServiceOrder><SuspendCase><IDProperty>c4</IDProperty><DateTo>2030-01-31</DateTo></SuspendCase></ServiceOrder></ServiceOrders><ManagementOrders><ManagementOrder><GetCases /></ManagementOrder></ManagementOrders></Input>";

            var lines = Output(_protocol, input);

            Assert.Equal(new[] { "RMV;;c3;", "GAC;;;;;" }, lines.Skip(1).Select(l => l.Substring(0, 8)).ToArray());
            Assert.Equal("Not implemented yet!", Assert.Single(_protocol.ValidateOutput(new StringReader(input)).Details).Message);
        }

        [Fact]
        public void ReportsTheOperationsOfTheFileAndTheResults()
        {
            // The merged ADD rows count as one order, nine in all, listed in file order.
            // GetInputProtocolOperations keeps only the requested types.
            var input = _protocol.GetInputProtocolReport(new StringReader(Input));
            Assert.Equal(9, input.OrderCount);
            Assert.Equal(new[] { OperationTypeEnum.AddCase, OperationTypeEnum.UpdateCase, OperationTypeEnum.RemoveCase, OperationTypeEnum.SuspendCase, OperationTypeEnum.UnsuspendCase,
                OperationTypeEnum.AddCaseObligation, OperationTypeEnum.UpdateCaseObligation, OperationTypeEnum.RemoveCaseObligation, OperationTypeEnum.GetCases }, input.Operations.Select(o => o.OperationType).ToArray());
            Assert.Equal("c3", Assert.Single(_protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.RemoveCase })).Id);

            // The AddCaseObligation known only by ID is not counted, so three responses give two
            // orders: one success and one failure. Operations keeps their order, so the second
            // entry is the failed removal.
            var output = _protocol.GetOutputProtocolReport(new StringReader(ServiceOutput));
            Assert.Equal(new int?[] { 2, 1, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });
            Assert.Equal("Nieznana sprawa", output.Operations[1].Error.Message);
        }

        [Fact]
        public void RepeatFileHoldsTheLinesOfTheFailedOrders()
        {
            // Holds the input lines of every failed order: the RMV row, and the GAC row whose
            // management order failed. Both ADD rows of the successful c1 are left out. Lines are
            // joined with the platform line break, and the result ends with one.
            var input = Lines(Row("ADD", "c1", "o1"), Row("ADD", "c1", "o2"), Row("RMV", "c3", ""), Row("GAC", "", ""));
            var output = @"<Output><Header><Date>2024-05-07</Date></Header>
<ServiceResponses><ServiceResponse><AddCase><IDProperty>c1</IDProperty><Success>c1</Success></AddCase></ServiceResponse><ServiceResponse><RemoveCase><IDProperty>c3</IDProperty><Fail><ErrorCode>1</ErrorCode></Fail></RemoveCase></ServiceResponse></ServiceResponses>
<ManagementResponses><ManagementResponse><GetCases><Fail><ErrorCode>2</ErrorCode></Fail></GetCases></ManagementResponse></ManagementResponses></Output>";

            var repeat = _protocol.GetRepeatFile(new StringReader(input), new StringReader(output));

            Assert.Equal(Lines(Row("RMV", "c3", ""), Row("GAC", "", ""), ""), repeat);
        }
    }
}
