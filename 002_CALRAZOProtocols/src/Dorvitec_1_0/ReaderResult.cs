/*
 * Holds one CSV row's mapped record, its errors and its row number.
 */
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Dorvitec_1_0
{
	public class ReaderResult<T>
	{
		public ValidationResult ValidationResult { get; set; }
		public T Record { get; set; }
		public int RecordIndex { get; set; }
	}
}
