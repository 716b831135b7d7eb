/*
 * Record contract: fill from column values, then emit the values in an integer-keyed dictionary.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Violet_1_0.Entity
{
    public interface IBaseDataType
    {
        void ParseLines(string[] columnValues);
        IDictionary<int, string> ToStringCollection();
    }
}
