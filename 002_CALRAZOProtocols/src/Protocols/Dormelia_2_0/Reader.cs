namespace CALRAZO.Protocols.Protocols.Dormelia_2_0
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using CALRAZO.Protocols.Dormelia_2_0.Entity;
    using CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity;

    /// <summary>
    /// Reads the data lines of a Dormelia 2.0 file. The first startLine lines, blank lines and
    /// lines starting with '#' (the headers) are skipped, and the first startColumn columns of a
    /// line are dropped. Line numbers are 1-based lines of the file.
    /// </summary>
    public class Reader : IOrderParser<OrderEntity>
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

        public IEnumerable<LineWithOrderEntity> Read(TextReader input)
        {
            string text;
            for (int number = 1; (text = input.ReadLine()) != null; number++)
            {
                if (number <= _startLine || text.Trim().Length == 0 || text.StartsWith("#"))
                {
                    continue;
                }

                string[] line = text.Split(_separator).Skip(_startColumn).ToArray();
                yield return new LineWithOrderEntity { Line = line, LineNumber = number, OrderEntity = Parse(line, number) };
            }
        }

        /// <summary>
        /// Each property takes the column that ColumnInfoCollection gives its ColumnTypeEnum member.
        /// </summary>
        public OrderEntity Parse(string[] line, int actualLineNumber)
        {
            var entity = new OrderEntity();
            foreach (var property in typeof(OrderEntity).GetProperties())
            {
                int index = ColumnInfoCollection.GetColumnOrder((ColumnTypeEnum)Enum.Parse(typeof(ColumnTypeEnum), property.Name));
                property.SetValue(entity, index < line.Length ? line[index].Trim() : null);
            }
            return entity;
        }
    }
}
