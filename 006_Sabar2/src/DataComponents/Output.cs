using System.Data;
using System.IO;

namespace Sabar2.DataComponents
{
    /// <summary>
    /// The tables of a result document.
    /// </summary>
    public class Output : DataSet
    {
        public Output(string document)
        {
            ReadXml(new StringReader(document));
        }
    }
}
