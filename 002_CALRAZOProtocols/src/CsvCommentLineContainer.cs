/*
 * Keeps comment lines keyed by their line position and puts them back into a list of text lines. A
 * later Store for the same position replaces the earlier line.
 */
namespace CALRAZO.Protocols
{
    using FluentValidation.Internal;
    using System.Collections.Generic;
    using System.Linq;

    public class CsvCommentLineContainer : ICommentLineContainer
    {
        private readonly IDictionary<int, string> _container = new Dictionary<int, string>();

        public void Store(int lineNumber, string line)
        {
            if (_container.ContainsKey(lineNumber))
                _container[lineNumber] = line;
            else
                _container.Add(new KeyValuePair<int, string>(lineNumber, line));
        }

        /// <summary>
        /// Pads the list with empty lines so that each stored position exists, then inserts each
        /// comment at its key, which shifts the later lines down. Example: two lines and a comment
        /// at 5 get three empty lines, and the comment lands at index 5.
        /// </summary>
        public void Merge(List<string> lines)
        {
            foreach (var c in _container)
            {
                if (c.Key > lines.Count - 1)
                {
                    lines.AddRange(Enumerable.Repeat(string.Empty, c.Key - lines.Count).ToList());
                }
            }
            _container.ForEach(x => { lines.Insert(x.Key, x.Value); });
        }

        /// <summary>
        /// Null and empty fields are dropped before joining, so they leave no empty column. A null
        /// array gives null.
        /// </summary>
        public string CreateLine(string separator, string[] fields)
        {
            if (fields == null)
                return null;
            var fieldList = fields.Where(x => !string.IsNullOrEmpty(x)).ToList();
            return string.Join(separator, fieldList.ToArray());
        }
    }
}
