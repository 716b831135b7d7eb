/*
 * Checks the LORBETEC 3.0 protocol on a seven-column semicolon file: recognition, validation by
 * line and column, duplicate orders, order and result counts, the repeat file and writing output
 * back. Order identifiers are line numbers counted from the leading comment line, so the three
 * data lines are orders 2, 3 and 4.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Lorbetec30Tests
    {
        // Code;Extensions;Status;Error;ErrorCode;SearchCriteria;AuthorizationDate
        public const string Input = "#searches of May\n1;;;;;44051401358;2024-05-06\n5;;;;;;\n3;;;;;PL5260001252;";

        /// <summary>
        /// The matching result file has no comment line. Its third field is the status, 1 on
        /// success and 0 on failure, so the code 5 order is the only failure.
        /// </summary>
        public const string Output = "1;;1;;;44051401358;2024-05-06\n5;;0;Not found;404;;\n3;;1;;;PL5260001252;";

        private readonly CALRAZO.Protocols.Lorbetec_3_0.Protocol _protocol =
            (CALRAZO.Protocols.Lorbetec_3_0.Protocol)new ProtocolFactory().CreateProtocol("LORBETEC", "3.0", null);

        [Fact]
        public void CanReadItsLinesOnly()
        {
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            // A code of 11 and an XML file from another protocol are both rejected.
            Assert.False(_protocol.CanRead(new StringReader("11;;;;;44051401358;2024-05-06")));
            Assert.False(_protocol.CanRead(new StringReader(Solnonix11Tests.Input)));
        }

        [Fact]
        public void ValidationNamesTheLineAndColumnOfEachError()
        {
            Assert.Empty(_protocol.ValidateInput(new StringReader(Input)).Details);

            var result = _protocol.ValidateInput(new StringReader(Input.Replace("44051401358", "4405")));

            Assert.False(result.IsValid);
            var detail = Assert.Single(result.Details);
            Assert.Equal(new[] { 2, 6 }, new[] { detail.LineNumber, detail.ColumnNumber });
            Assert.Equal("Bad search criteria.", detail.Message);
        }

        [Fact]
        public void ARepeatedOrderIsReportedOnEachOfItsLines()
        {
            var result = _protocol.ValidateInput(new StringReader(Input + "\n1;;;;;44051401358;2024-05-06"));

            Assert.Equal(new[] { 2, 5 }, result.Details.Select(d => d.LineNumber).ToArray());
            Assert.Equal("Exists already an element with a given identifier, '2' as a value.", result.Details[0].Message);
        }

        [Fact]
        public void ReportsCountOrdersAndResults()
        {
            var input = _protocol.GetInputProtocolReport(new StringReader(Input));
            Assert.Equal(3, input.OrderCount);
            Assert.Equal(new[] { "2", "3", "4" }, input.Operations.Select(o => o.Id).ToArray());

            // Only the code 5 and code 3 lines, orders 3 and 4, match SearchMe and
            // SearchNonConsumer.
            var operations = _protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.SearchMe, OperationTypeEnum.SearchNonConsumer });
            Assert.Equal(new[] { "3", "4" }, operations.Select(o => o.Id).ToArray());

            var output = _protocol.GetOutputProtocolReport(new StringReader(Output));
            Assert.Equal(new int?[] { 3, 2, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });
        }

        [Fact]
        public void RepeatFileHoldsTheFailedLines()
        {
            // Only the input line whose result has status 0 is returned, as its original text,
            // with no comment line or trailing newline.
            Assert.Equal("5;;;;;;", _protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output)));
        }

        [Fact]
        public void OutputKeepsTheCommentLines()
        {
            var writer = new StringWriter();
            _protocol.SerializeOutput(writer, _protocol.CreateOutput(_protocol.DeserializeInput(new StringReader(Input), true), "test"));

            var lines = writer.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal("#searches of May", lines[0]);
            // Written output lines are far wider than input lines: 112 fields after splitting on
            // the separator.
            Assert.Equal(112, lines[1].Split(';').Length);
        }

        [Fact]
        public void OutputKeepsItsStartLinesBeforeTheCommentAndDataLines()
        {
            var protocol = (CALRAZO.Protocols.Lorbetec_3_0.Protocol)new ProtocolFactory().CreateProtocol("LORBETEC", "3.0", new Dictionary<string, string> { { "CsvStartLine", "1" } });
            var output = "\n" + Output.Replace("\n3;", "\n#removed\n3;");
            var writer = new StringWriter();
            protocol.SerializeOutput(writer, protocol.DeserializeOutput(new StringReader(output), true));

            var lines = writer.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            // With CsvStartLine set to 1, the leading empty line survives the round trip and the
            // #removed comment stays between its data lines. Neither counts as an order, so the
            // report still sees 3.
            Assert.Equal(new[] { "", "1", "5", "#removed", "3", "" }, lines.Select(l => l.Split(';')[0]));
            Assert.Equal(3, protocol.GetOutputProtocolReport(new StringReader(writer.ToString())).OrderCount);
        }
    }
}
