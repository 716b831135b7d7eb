/*
 * Row contract: parse from column strings, emit values as index-keyed strings.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    public interface IBaseDataType
    {
        void ParseLines(string[] columnValues);

        IDictionary<int, string> ToStringCollection();
    }
}
