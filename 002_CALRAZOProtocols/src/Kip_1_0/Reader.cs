using System.Collections.Generic;
using System.IO;
using System.Linq;
using CALRAZO.Protocols.Kip_1_0.Entity;

namespace CALRAZO.Protocols.Kip_1_0
{
    /// <summary>
    /// Reads Kip 1.0 lines into input or output orders. The first StartLine lines and blank lines
    /// are skipped, and the first StartColumn columns of a line are dropped. Line numbers are
    /// 1-based lines of the file.
    /// </summary>
    public class Reader
    {
        private readonly char _separator;
        private readonly int _startLine;
        private readonly int _startColumn;

        public Reader(char separator, int startLine, int startColumn)
        {
            _separator = separator;
            _startLine = startLine;
            _startColumn = startColumn;
        }

        /// <summary>
        /// The columns of each line, by its line number.
        /// </summary>
        public IEnumerable<KeyValuePair<int, string[]>> ReadLines(TextReader textReader)
        {
            int lineNumber = 0;
            string line;
            while ((line = textReader.ReadLine()) != null)
            {
                lineNumber++;
                if (lineNumber <= _startLine || string.IsNullOrWhiteSpace(line))
                    continue;

                yield return new KeyValuePair<int, string[]>(lineNumber, line.Split(_separator).Skip(_startColumn).ToArray());
            }
        }

        /// <summary>
        /// A line of fewer than two columns throws the ValidationException of InputOrder.Parse.
        /// </summary>
        public List<InputOrder> Read(TextReader textReader)
        {
            return ReadLines(textReader).Select(line => InputOrder.Parse(line.Value, line.Key)).ToList();
        }

        public List<OutputOrder> ReadOutput(TextReader textReader)
        {
            return ReadLines(textReader).Select(line => OutputOrder.Parse(line.Value, line.Key)).ToList();
        }
    }
}
