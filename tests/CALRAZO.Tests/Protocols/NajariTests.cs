/*
 * Checks the Najari 1.0 protocol on a headerless semicolon file of invoices, one per line.
 * Validation reports type and format faults by line and zero-based column. Conversion to Solnonix
 * 2.1 groups the lines into one AddCase per client and leaves out lines that fail to parse, and
 * its output is checked by the Solnonix 2.1 protocol. The constructor and Dispose set and restore
 * the current culture around each test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    /// <summary>
    /// Run in the Polish culture that the protocol's amounts are read in.
    /// </summary>
    public class NajariTests : IDisposable
    {
        // document; client; NIP; name; zip code; city; street; house; unit; balance; currency; payment date; call date
        public const string Input =
            "FV/1;K1;5260001252;Alfa Sp. z o.o.;00-950;Warszawa;Prosta;12;0;1500;PLN;2024-01-10;2024-02-10\n" +
            "FV/2;K1;5260001252;Alfa Sp. z o.o.;00-950;Warszawa;Prosta;12;0;250;PLN;2024-01-20;2024-02-20\n" +
            "FV/3;K2;123-456-78-90;Beta;30-001;Krakow;Dluga;5;3;99;PLN;2024-03-01;2024-04-01\n";

        /// <summary>
        /// Field initializers run before the constructor body, so this holds the culture from
        /// before the switch to pl-PL.
        /// </summary>
        private readonly CultureInfo _culture = CultureInfo.CurrentCulture;

        public NajariTests()
        {
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
        }

        public void Dispose()
        {
            CultureInfo.CurrentCulture = _culture;
        }

        private static IProtocol Create(IDictionary<string, string> parameters = null)
        {
            // The type name is passed in lower case and still resolves to the Najari protocol.
            return new ProtocolFactory().CreateProtocol("najari", "1.0", parameters);
        }

        [Fact]
        public void ValidatesAValidFile()
        {
            Assert.True(Create().CanRead(new StringReader(Input)));
            Assert.True(Create().ValidateInput(new StringReader(Input)).IsValid);
        }

        [Fact]
        public void AFieldOfTheWrongTypeIsAValidationDetailWithItsLineAndColumn()
        {
            var file = Input.Replace(";250;", ";abc;");

            var detail = Assert.Single(Create().ValidateInput(new StringReader(file)).Details);

            // The balance is the tenth field but is reported at column 9, so columns here count
            // from 0.
            Assert.Equal(new[] { 2, 9 }, new[] { detail.LineNumber, detail.ColumnNumber });
            Assert.False(Create().CanRead(new StringReader(file)));
            var output = new StringWriter();
            // Validation and CanRead reject the file, yet conversion still runs and leaves out
            // only the FV/2 line that did not parse.
            Create().ConvertInputToSolnonix(new StringReader(file), output);
            var cases = new CALRAZO.Protocols.Solnonix_2_1.Protocol().DeserializeInput(new StringReader(output.ToString()), true).ServiceOrders.Select(o => ((AddCaseType)o.Item).Case).ToArray();
            Assert.Equal(new[] { "FV/1", "FV/3" }, cases.SelectMany(c => c.CaseObligations.Items.Cast<CaseObligationsTypeCaseObligation>()).Select(o => o.IDProperty).ToArray());
        }

        [Fact]
        public void ABrokenRuleNamesTheFieldAndItsColumn()
        {
            // The dashed NIP 123-456-78-90 passes, while 123 456 breaks the format rule on the
            // third field, column 2.
            var detail = Assert.Single(Create().ValidateInput(new StringReader(Input.Replace("123-456-78-90", "123 456"))).Details);

            Assert.Equal("Pole NIP ma niepoprawny format.", detail.Message);
            Assert.Equal(new[] { 3, 2 }, new[] { detail.LineNumber, detail.ColumnNumber });
        }

        [Fact]
        public void ConvertsOneCasePerClientIntoSolnonix21()
        {
            var output = new StringWriter();
            // Under pl-PL the comma in 120,50 is the decimal separator, so the FV/2 arrears read
            // as 120.50.
            Create().ConvertInputToSolnonix(new StringReader(Input.Replace(";250;", ";120,50;")), output);

            var solnonix = new CALRAZO.Protocols.Solnonix_2_1.Protocol();
            Assert.True(solnonix.ValidateInput(new StringReader(output.ToString())).IsValid);
            var cases = solnonix.DeserializeInput(new StringReader(output.ToString()), true).ServiceOrders.Select(o => ((AddCaseType)o.Item).Case).ToArray();
            Assert.Equal(new[] { "K1", "K2" }, cases.Select(c => c.IDProperty).ToArray());
            Assert.Equal(new[] { "FV/1", "FV/2" }, cases[0].CaseObligations.Items.Cast<CaseObligationsTypeCaseObligation>().Select(o => o.IDProperty).ToArray());
            Assert.Equal(120.50m, ((CaseObligationsTypeCaseObligation)cases[0].CaseObligations.Items[1]).Arrears.Amount);
            // The first address line is the zip code with the city, the second is the street and
            // house. A unit of 0 is left out, while unit 3 is appended after a slash.
            Assert.Equal(new[] { "00-950 Warszawa", "Prosta 12" }, ((LegalPersonType)cases[0].Debtor.Item).SeatAddress.Lines.ToArray());
            Assert.Equal(new[] { "30-001 Krakow", "Dluga 5 / 3" }, ((LegalPersonType)cases[1].Debtor.Item).SeatAddress.Lines.ToArray());
        }

        [Fact]
        public void TheFactoryHandsOnTheSeparatorAndCommentLinesAreSkipped()
        {
            var protocol = Create(new Dictionary<string, string> { { "CsvSeparator", "," } });
            var file = "# document,client\n" + Input.Replace(';', ',');

            Assert.IsType<CALRAZO.Protocols.Najari_1_0.Protocol>(protocol);
            // The comma separator reaches the protocol through the factory parameters, and the
            // leading # line is skipped as a comment. The default protocol expects semicolons and
            // rejects the same file.
            Assert.True(protocol.ValidateInput(new StringReader(file)).IsValid);
            Assert.False(Create().ValidateInput(new StringReader(file)).IsValid);
        }
    }
}
