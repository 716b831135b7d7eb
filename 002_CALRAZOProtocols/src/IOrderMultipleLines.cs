/*
 * Like the single-line contract, but produces several lines, each an array of strings.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols
{
    public interface IOrderMultipleLines
    {
        IList<string[]> CreateLines();
    }
}
