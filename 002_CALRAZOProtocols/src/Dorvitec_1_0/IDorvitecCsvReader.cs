/*
 * Declares generic CSV operations on a TextReader: whole-file validation, reading records each
 * wrapped in a ReaderResult, and property index lookup.
 */
using System.Collections.Generic;
using System.IO;

using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Dorvitec_1_0
{
    public interface IDorvitecCsvReader
    {
        ValidationResult ValidateFile<T>(TextReader textReader);

        IEnumerable<ReaderResult<T>> ReadRecords<T>(TextReader textReader);

        int GetPropertyIndex<T>(string propertyName);
    }
}
