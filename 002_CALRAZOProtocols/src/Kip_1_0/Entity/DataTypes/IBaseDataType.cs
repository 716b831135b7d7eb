/*
 * Parses column values and returns validation details for problems found, and maps the object back
 * to strings keyed by integer.
 */
using CALRAZO.Protocols.Validation;
using System.Collections.Generic;

namespace CALRAZO.Protocols.Kip_1_0.Entity.DataTypes
{
    public interface IBaseDataType
    {
        IEnumerable<ValidationDetail> ParseLines(string[] columnValues);
        IDictionary<int, string> ToStringCollection();
    }
}
