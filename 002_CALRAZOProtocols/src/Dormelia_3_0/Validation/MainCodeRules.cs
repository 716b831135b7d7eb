/*
 * Supplies the code rules for main codes. The constructor marks the instance as main and fills
 * lookup tables keyed by code: allowed data types, sub-codes each paired with a boolean, and
 * allowed extensions. It also builds the list of codes that require an id. Codes reads
 * MainCode.Codes live, while that id list is a copy taken at construction.
 */
using System.Collections.Generic;
using CALRAZO.Protocols.Dormelia_3_0.Entity;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    public class MainCodeRules : ICodeRules
    {
        /// <summary>
        /// The setters do not depend on each other, so their order does not matter. All properties
        /// have private setters and are assigned only here.
        /// </summary>
        public MainCodeRules()
        {
            IsMain = true;
            SetCodeDataTypes();
            SetCodeSubCodes();
            SetCodeExtensions();
            SetRequredIds();
        }

        public IList<string> Codes => MainCode.Codes;

        public Dictionary<string, HashSet<string>> DataTypes { get; private set; }

        public Dictionary<string, HashSet<string>> Extensions { get; private set; }

        public Dictionary<string, HashSet<KeyValuePair<string, bool>>> SubCodes { get; private set; }

        public bool IsMain { get; private set; }

        public List<string> RequreId { get; private set; }

        private void SetRequredIds()
        {
            // The new List copies MainCode.Codes at construction, so later changes to that
            // collection do not reach RequreId, unlike Codes.
            RequreId = new List<string>(MainCode.Codes);
        }

        private void SetCodeDataTypes()
        {
            // Only ADC, UPC and UPO have entries. Indexing any other code directly throws
            // KeyNotFoundException.
            DataTypes = new Dictionary<string, HashSet<string>>
            {
                {
                    "ADC", new HashSet<string> { "CM", "LP", "EN" }
                },
                {
                    "UPC", new HashSet<string> { "CM", "LP", "EN" }
                },
                {
                    "UPO", new HashSet<string> { "ST", "AL", "EX" }
                }
            };
        }

        private void SetCodeSubCodes()
        {
            // Pairs compare by both key and value, so one sub-code with true and with false would
            // be two distinct members. The keys here (ADC, UPC, ADO) differ from those in
            // DataTypes.
            SubCodes = new Dictionary<string, HashSet<KeyValuePair<string, bool>>>
            {
                {
                    "ADC", new HashSet<KeyValuePair<string, bool>>
                    {
                        new KeyValuePair<string, bool>("OBL", true),
                        new KeyValuePair<string, bool>("NTC", false),
                    }
                },
                {
                    "UPC", new HashSet<KeyValuePair<string, bool>>
                    {
                        new KeyValuePair<string, bool>("OBL", true)
                    }
                },
                {
                    "ADO", new HashSet<KeyValuePair<string, bool>>
                    {
                        new KeyValuePair<string, bool>("OBL", true)
                    }
                }
            };
        }

        private void SetCodeExtensions()
        {
            // Ten codes have entries and each allows V. S appears only for ADC, UPC, ADO and UPO,
            // and U only for UPC and UPO.
            Extensions = new Dictionary<string, HashSet<string>>
            {
                {
                    "ADC", new HashSet<string> { "S", "V" }
                },
                {
                    "UPC", new HashSet<string> { "S", "U", "V" }
                },
                {
                    "RMC", new HashSet<string> { "V" }
                },
                {
                    "SPC", new HashSet<string> { "V" }
                },
                {
                    "USC", new HashSet<string> { "V" }
                },
                {
                    "ADO", new HashSet<string> { "S", "V" }
                },
                {
                    "UPO", new HashSet<string> { "S", "U", "V" }
                },
                {
                    "RMO", new HashSet<string> { "V" }
                },
                {
                    "SPO", new HashSet<string> { "V" }
                },
                {
                    "USO", new HashSet<string> { "V" }
                }
            };
        }
    }
}
