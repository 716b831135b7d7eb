/*
 * Neal counterpart of the data-type contract; here parsing returns nothing instead of validation
 * details.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Neal_1_0.Entity
{
    public interface IBaseDataType
    {
        void ParseLines(string[] columnValues);
        IDictionary<int, string> ToStringCollection();
    }
}
