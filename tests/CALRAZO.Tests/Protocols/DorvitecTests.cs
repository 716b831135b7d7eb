/*
 * Tests the DORVITEC 1.0 protocol that ProtocolFactory creates. Each test feeds the semicolon
 * records in Input through CanRead, ValidateInput or ConvertInputToSolnonix. Converted output is
 * checked by reading it back with the Solnonix 2.1 protocol and inspecting the cases it holds.
 * Column numbers in validation details are the zero-based field indexes used in the comment on
 * Input, while line numbers count from 1.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class DorvitecTests
    {
        // columns 3-9 the consumer, 11-15 the address, 16-24 the obligation (id, title, payment date, call date,
        // amount, currency, objection of limitation, objection of challenging, proceeding)
        public const string Input =
            "a;b;c;Jan;Kowalski;PL;1980-05-14;80051412345;DO;ABC123456;;Prosta 1;Warszawa;00-950;;Polska;Z1;Umowa 1;2024-01-10;2024-02-10;1500;PLN;2;1;3\n" +
            "a;b;c;Jan;Kowalski;PL;1980-05-14;80051412345;DO;ABC123456;;Prosta 1;Warszawa;00-950;;Polska;Z2;Umowa 2;2024-01-20;2024-02-20;250;PLN;1;1;\n" +
            "a;b;c;Anna;Nowak;PL;1990-01-01;90010112345;DO;XYZ654321;;Dluga 5;Krakow;30-001;;Polska;Z3;Umowa 3;2024-03-01;2024-04-01;99;PLN;3;2;1\n";

        private static IProtocol Create(IDictionary<string, string> parameters = null)
        {
            // The protocol is looked up by name and version, and the optional parameters
            // dictionary is passed on unchanged; null means the defaults.
            return new ProtocolFactory().CreateProtocol("DORVITEC", "1.0", parameters);
        }

        [Fact]
        public void ValidatesAValidFile()
        {
            Assert.True(Create().CanRead(new StringReader(Input)));
            Assert.True(Create().ValidateInput(new StringReader(Input)).IsValid);
            // A record of only two fields is not recognised as this format.
            Assert.False(Create().CanRead(new StringReader("a;b\n")));
        }

        [Fact]
        public void AFieldOfTheWrongTypeIsAValidationDetailWithItsLineAndColumn()
        {
            var detail = Assert.Single(Create().ValidateInput(new StringReader(Input.Replace(";250;", ";abc;"))).Details);

            Assert.Equal(new[] { 2, 20 }, new[] { detail.LineNumber, detail.ColumnNumber });
            var output = new StringWriter();
            Create().ConvertInputToSolnonix(new StringReader(Input.Replace(";250;", ";abc;")), output);
            var cases = new CALRAZO.Protocols.Solnonix_2_1.Protocol().DeserializeInput(new StringReader(output.ToString()), true).ServiceOrders.Select(o => ((AddCaseType)o.Item).Case).ToArray();
            // The record that failed validation is left out of the conversion, so only obligations
            // Z1 and Z3 reach the Solnonix cases.
            Assert.Equal(new[] { "Z1", "Z3" }, cases.SelectMany(c => c.CaseObligations.Items.Cast<CaseObligationsTypeCaseObligation>()).Select(o => o.IDProperty).ToArray());
        }

        [Fact]
        public void ABrokenRuleNamesTheFieldAndItsColumn()
        {
            // A 7 in the objection of limitation field of the third record is out of range, and
            // the detail names that field in Polish at column 22.
            var detail = Assert.Single(Create().ValidateInput(new StringReader(Input.Replace(";3;2;1\n", ";7;2;1\n"))).Details);

            Assert.Equal("Pole Zarzut przedawnienia ma wartość spoza dozwolonego zakresu.", detail.Message);
            Assert.Equal(new[] { 3, 22 }, new[] { detail.LineNumber, detail.ColumnNumber });
        }

        [Fact]
        public void AnEmptyCityAndABadPostalCodeAreErrors()
        {
            var details = Create().ValidateInput(new StringReader(Input.Replace(";Krakow;30-001;", ";;30001;"))).Details;

            Assert.Equal(new[] { "Pole Miejscowość jest wymagane.", "Pole Kod pocztowy ma niepoprawny format." }, details.Select(d => d.Message).ToArray());
            Assert.All(details, d => Assert.Equal(3, d.LineNumber));
        }

        [Fact]
        public void ConvertsOneCasePerPeselIntoSolnonix21()
        {
            var output = new StringWriter();
            Create().ConvertInputToSolnonix(new StringReader(Input), output);

            var solnonix = new CALRAZO.Protocols.Solnonix_2_1.Protocol();
            Assert.True(solnonix.ValidateInput(new StringReader(output.ToString())).IsValid);
            var cases = solnonix.DeserializeInput(new StringReader(output.ToString()), true).ServiceOrders.Select(o => ((AddCaseType)o.Item).Case).ToArray();
            // Cases take their id from field 8, in the order the numbers first appear.
            Assert.Equal(new[] { "80051412345", "90010112345" }, cases.Select(c => c.IDProperty).ToArray());
            var obligations = cases[0].CaseObligations.Items.Cast<CaseObligationsTypeCaseObligation>().ToArray();
            // The first record's objection fields 2 and 1 are expected to give 2-1. The second
            // record has 1 and 1 and an empty proceeding, and is expected to give null for both
            // values.
            Assert.Equal(new[] { "2-1", null }, obligations.Select(o => o.Objections).ToArray());
            Assert.Equal(new[] { "3", null }, obligations.Select(o => o.Proceedings).ToArray());
            // The empty fields 10 and 14 give no address line, and postal code and city are joined
            // on one line.
            Assert.Equal(new[] { "Dluga 5", "30-001 Krakow", "Polska" }, ((ConsumerType)cases[1].Debtor.Item).Address.Lines.ToArray());
        }

        [Fact]
        public void TheFactoryHandsOnTheStartLineAndTheSeparator()
        {
            // The separator becomes a pipe and reading starts at the given line, so the header
            // line put before the records must not be read as one.
            var protocol = Create(new Dictionary<string, string> { { "CsvSeparator", "|" }, { "CsvStartLine", "1" } });
            var file = "header|line\n" + Input.Replace(';', '|');

            Assert.IsType<CALRAZO.Protocols.Dorvitec_1_0.Protocol>(protocol);
            Assert.True(protocol.ValidateInput(new StringReader(file)).IsValid);
            var output = new StringWriter();
            protocol.ConvertInputToSolnonix(new StringReader(file), output);
            // The header is skipped, so the two persons still give two service orders.
            Assert.Equal(2, new CALRAZO.Protocols.Solnonix_2_1.Protocol().DeserializeInput(new StringReader(output.ToString()), true).ServiceOrders.Length);
        }
    }
}
