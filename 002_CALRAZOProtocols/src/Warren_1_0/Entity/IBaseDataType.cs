/*
 * Same shape as the Violet record contract: parse columns, then output an integer-keyed
 * dictionary.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Warren_1_0.Entity
{
    public interface IBaseDataType
    {
        void ParseLines(string[] columnValues);

        IDictionary<int, string> ToStringCollection();
    }
}
