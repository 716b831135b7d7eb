/*
 * Contract to store numbered lines, merge them into a list of lines, and build one line from a
 * separator and fields.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols
{
    public interface ICommentLineContainer
    {
        void Store(int lineNumber, string line);
        void Merge(List<string> lines);
        string CreateLine(string separator, string[] fields);
    }
}
