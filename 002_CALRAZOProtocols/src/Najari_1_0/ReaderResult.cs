/*
 * Holds one CSV row's read outcome: its row index, mapped record and read errors.
 */
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Najari_1_0
{
    public class ReaderResult<T>
    {
        public ValidationResult ValidationResult { get; set; }
        public T Record { get; set; }
        public int RecordIndex { get; set; }
    }
}
