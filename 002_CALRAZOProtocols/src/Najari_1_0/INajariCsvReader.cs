/*
 * Contract for a generic CSV reader over a TextReader. It validates a whole file for record type
 * T, reads the records of T as individual results, and looks up the index of a named property of
 * T.
 */
using CALRAZO.Protocols.Validation;
using System.Collections.Generic;
using System.IO;

namespace CALRAZO.Protocols.Najari_1_0
{
    public interface INajariCsvReader
    {
        ValidationResult ValidateFile<T>(TextReader textReader);
        IEnumerable<ReaderResult<T>> ReadRecords<T>(TextReader textReader);
        int GetPropertyIndex<T>(string propertyName);
    }
}
