/*
 * Tests the Warren 1.0 protocol, which reads semicolon-separated case lines by column position.
 * The protocol is created through ProtocolFactory, and some tests use a fresh Protocol instance
 * directly. Validation reports each error with its line and column. Output reports and repeat
 * files are supported, but input reports throw NotSupportedException.
 */
using System;
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Warren10Tests
    {
        // A consumer's case: code, status and user case id (1-6), debtor (7-13), seat, residence and
        // mail addresses (14-25), obligation (26-39, debt date delivered by client at 31),
        // notification data, bank account and its address (40-51), send date and R-code (52-53).
        public const string Case = "1;;;;;case-1;D1;CM;Jan;Kowalski;;;44051401358;;;;;ul. Polna;1/2;00-950 Warszawa;;;;;;" +
            "O1;loan;Invoice 7;PLN;1500,00;2024-05-01;1250,50;2024-03-01;N;;;;;;" +
            "Anna;Nowak;;anna@example.com;+48 501 200 300;;61109010140000071219812874;Anna Nowak;ul. Lipowa;3;00-001 Warszawa;;;";

        /// <summary>
        /// The records are a full case with code 1, a short line with code 3 for case-2, and the
        /// same full case again.
        /// </summary>
        public const string Input = "#cases\n" + Case + "\n" + "3;;;;;case-2" + "\n" + Case;

        /// <summary>
        /// The third field holds the status, 1 or 0, followed by the error message and the error
        /// code, with one line per input record.
        /// </summary>
        public const string Output = "1;;1;;;case-1\n3;;0;Not found;12;case-2\n1;;1;;;case-1";

        private readonly CALRAZO.Protocols.Warren_1_0.Protocol _protocol =
            (CALRAZO.Protocols.Warren_1_0.Protocol)new ProtocolFactory().CreateProtocol("WARREN", "1.0", null);

        [Fact]
        public void CanReadItsLinesOnly()
        {
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            // The code X is not accepted, so the file cannot be read.
            Assert.False(_protocol.CanRead(new StringReader("X;;;;;case-1")));
        }

        [Fact]
        public void ValidationNamesTheLineAndColumnOfEachError()
        {
            Assert.Empty(_protocol.ValidateInput(new StringReader(Input)).Details);

            var result = new CALRAZO.Protocols.Warren_1_0.Protocol().ValidateInput(new StringReader("#cases\n" + Case + "\n3;;;;;\n" + Case.Replace(";O1;", ";;").Replace("00-001 Warszawa", "Warszawa")));

            Assert.False(result.IsValid);
            // The errors are listed in line order, then column order.
            Assert.Equal(new[] { "3:6", "4:26", "4:50" }, result.Details.Select(d => d.LineNumber + ":" + d.ColumnNumber).ToArray());
            Assert.Equal(new[] { "Field is required", "Field is required", "ZipCode is invalid" }, result.Details.Select(d => d.Message).ToArray());

            // A code that is not a command or none is reported in its column, and so is an impossible debt date.
            Assert.Equal(new[] { "2:1", "2:1", "2:31" }, new[] { "X" + Case.Substring(1), Case.Substring(1), Case.Replace("2024-05-01", "2024-02-30") }
                .Select(line => Assert.Single(new CALRAZO.Protocols.Warren_1_0.Protocol().ValidateInput(new StringReader(Case + "\n" + line + "\n" + Case)).Details))
                .Select(d => d.LineNumber + ":" + d.ColumnNumber).ToArray());
        }

        [Fact]
        public void ReportsCountResults()
        {
            var output = _protocol.GetOutputProtocolReport(new StringReader(Output));
            Assert.Equal(new int?[] { 3, 2, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });
            // Input reports are not supported and throw NotSupportedException.
            Assert.Throws<NotSupportedException>(() => _protocol.GetInputProtocolReport(new StringReader(Input)));
        }

        [Fact]
        public void RepeatFileHoldsTheFailedLines()
        {
            // Only the case-2 line has status 0, so it alone is repeated, taken from the input.
            Assert.Equal("3;;;;;case-2", _protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output)));
        }

        [Fact]
        public void OutputKeepsTheCommentLines()
        {
            var writer = new StringWriter();
            // CreateOutput builds an output from the deserialized input, using the given string
            // "test".
            _protocol.SerializeOutput(writer, _protocol.CreateOutput(_protocol.DeserializeInput(new StringReader(Input), true), "test"));

            var lines = writer.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal(new[] { "#cases", Case }, lines.Take(2).ToArray());
            // Splitting on Environment.NewLine must give exactly four pieces, and Input has one
            // comment line and three records.
            Assert.Equal(4, lines.Length);
        }
    }
}
