/*
 * Exposes a code list, whether this rule set is the main one, and keyed sets of allowed data
 * types, extensions and flagged subcodes.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    public interface ICodeRules
    {
        bool IsMain { get; }
        IList<string> Codes { get; }
        Dictionary<string, HashSet<string>> DataTypes { get; }
        Dictionary<string, HashSet<string>> Extensions { get; }
        Dictionary<string, HashSet<KeyValuePair<string, bool>>> SubCodes { get; }
        List<string> RequreId { get; }
    }
}
