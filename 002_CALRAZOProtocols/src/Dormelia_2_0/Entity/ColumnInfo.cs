using System;

namespace CALRAZO.Protocols.Dormelia_2_0.Entity
{
    /// <summary>
    /// One column of the exchange file: its type, its header text, read from the resources each
    /// time it is asked for, and its zero-based position.
    /// </summary>
    public class ColumnInfo
    {
        private readonly Func<string> _header;

        public ColumnInfo(ColumnTypeEnum columnType, Func<string> header, int order)
        {
            ColumnType = columnType;
            _header = header;
            Order = order;
        }

        public ColumnTypeEnum ColumnType { get; private set; }

        public string Header => _header();

        public int Order { get; private set; }
    }
}
