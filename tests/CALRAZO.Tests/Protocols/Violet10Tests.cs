/*
 * Tests the Violet 1.0 protocol, which reads semicolon-separated lines and skips lines starting
 * with '#'. The protocol is created through ProtocolFactory by name and version, and the column
 * order is given in the comment above Input. The tests cover line codes, per-field validation with
 * line and column, counts, the repeat file, and keeping comment lines when output is written back.
 */
using System;
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using Xunit;

namespace CALRAZO.Tests.Protocols
{
    public class Violet10Tests
    {
        // Code;Status;Error;ErrorCode;TaxId;Description;DateFrom;DateTo;PersonToInform;OwnerLoginName
        public const string Input = "#monitoring\n1;;;;5260001252;Client A;2024-05-06;;2;\n2;;;;PL5260001252;;2024-05-06;2024-12-31;8;nowak\n3;;;;5260001253;;2024-05-06;;;";

        /// <summary>
        /// Status 1 marks success and 0 marks failure, with the error text and code placed in the
        /// next two fields.
        /// </summary>
        public const string Output = "1;1;;;5260001252;Client A;2024-05-06;;2;\n2;0;Condition not found;7;PL5260001252;;2024-05-06;2024-12-31;8;nowak\n3;1;;;5260001253;;2024-05-06;;;";

        private readonly CALRAZO.Protocols.Violet_1_0.Protocol _protocol =
            (CALRAZO.Protocols.Violet_1_0.Protocol)new ProtocolFactory().CreateProtocol("VIOLET", "1.0", null);

        [Fact]
        public void CanReadItsLinesOnly()
        {
            Assert.True(_protocol.CanRead(new StringReader(Input)));
            // Changing only the code of the last line to 4 makes CanRead return false, so an
            // unknown code makes the whole file unreadable.
            Assert.False(_protocol.CanRead(new StringReader(Input.Replace("\n3;", "\n4;"))));
        }

        [Fact]
        public void ValidationNamesTheLineColumnAndField()
        {
            Assert.Empty(_protocol.ValidateInput(new StringReader(Input)).Details);

            var result = _protocol.ValidateInput(new StringReader(Input.Replace(";8;nowak", ";3;nowak")));

            var detail = Assert.Single(result.Details);
            Assert.Equal(new[] { 3, 9 }, new[] { detail.LineNumber, detail.ColumnNumber });
            Assert.Equal("NotificationData.PersonToInform has incorrect format", detail.Message);
            // The "Code Code is not supported" message text is compared exactly.
            Assert.Equal("Code Code is not supported", _protocol.ValidateInput(new StringReader(Input.Replace("\n3;", "\n4;"))).Details.Single().Message);
        }

        [Fact]
        public void ReportsCountOrdersAndResults()
        {
            var input = _protocol.GetInputProtocolReport(new StringReader(Input));
            Assert.Equal(3, input.OrderCount);
            // Codes 1, 2 and 3 map to adding, updating and removing a monitor condition.
            Assert.Equal(new[] { OperationTypeEnum.AddMonitorCondition, OperationTypeEnum.UpdateMonitorCondition, OperationTypeEnum.RemoveMonitorCondition },
                input.Operations.Select(o => o.OperationType).ToArray());

            var operations = _protocol.GetInputProtocolOperations(new StringReader(Input), new[] { OperationTypeEnum.RemoveMonitorCondition });
            // The Id of the remove operation is "4", not the TaxId of its line.
            Assert.Equal("4", Assert.Single(operations).Id);

            var output = _protocol.GetOutputProtocolReport(new StringReader(Output));
            Assert.Equal(new int?[] { 3, 2, 1 }, new[] { output.OrderCount, output.SuccessCount, output.FailCount });
        }

        [Fact]
        public void RepeatFileHoldsTheFailedLines()
        {
            // The repeat file holds only the failed order, copied from the input with its status
            // and error fields still empty. There is no comment line and no newline after the last
            // line.
            Assert.Equal("2;;;;PL5260001252;;2024-05-06;2024-12-31;8;nowak", _protocol.GetRepeatFile(new StringReader(Input), new StringReader(Output)));
        }

        [Fact]
        public void OutputKeepsTheCommentLines()
        {
            var writer = new StringWriter();
            // A "#removed" comment line is placed between output lines before the round trip.
            _protocol.SerializeOutput(writer, _protocol.DeserializeOutput(new StringReader(Output.Replace("\n3;", "\n#removed\n3;")), true));

            // The comment stays in place, each line ends with Environment.NewLine, and one newline
            // follows the last line.
            Assert.Equal(Output.Replace("\n3;", "\n#removed\n3;").Replace("\n", Environment.NewLine) + Environment.NewLine, writer.ToString());
        }
    }
}
