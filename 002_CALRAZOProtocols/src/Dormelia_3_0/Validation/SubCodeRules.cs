/*
 * Supplies the sub-code rule set. OBL allows extensions S and U, allows data types ST, AL and EX,
 * and requires an Id. NTC allows data types NR and RG. Codes come from SubCode.Codes, SubCodes
 * starts empty, and IsMain is false.
 */
using System.Collections.Generic;
using CALRAZO.Protocols.Dormelia_3_0.Entity;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    public class SubCodeRules : ICodeRules
    {
        public SubCodeRules()
        {
            IsMain = false;
            SubCodes = new Dictionary<string, HashSet<KeyValuePair<string, bool>>>();
            Extensions = new Dictionary<string, HashSet<string>>() { { "OBL", new HashSet<string>() { "S" , "U"} } };
            DataTypes = new Dictionary<string, HashSet<string>>() { { "OBL", new HashSet<string>() { "ST", "AL", "EX" } },
                                                                    { "NTC", new HashSet<string>() { "NR", "RG" } } };
            // Validators compare this list to the order's code without uppercasing, so entries
            // must match that case.
            RequreId = new List<string>() { "OBL" };
        }

        /// <summary>
        /// Reads SubCode.Codes on every access instead of keeping its own list.
        /// </summary>
        public IList<string> Codes => SubCode.Codes;

        public Dictionary<string, HashSet<string>> DataTypes { get; private set; }

        public Dictionary<string, HashSet<string>> Extensions { get; private set; }

        public Dictionary<string, HashSet<KeyValuePair<string, bool>>> SubCodes { get; private set; }

        public bool IsMain { get; private set; }

        public List<string> RequreId { get; private set; }
    }
}
