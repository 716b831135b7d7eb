/*
 * Validates a whole collection at once, returning pairs of item and failure.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Validation
{
    public interface IOverallValidator<T>
    {
        IEnumerable<KeyValuePair<T, OverallValidationFailure>> Validate(IList<T> collection);
    }
}
