/*
 * Holds a fixed list of rule sets, main before sub, and finds the first set whose Codes list
 * contains a given code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALRAZO.Protocols.Dormelia_3_0.Validation
{
    public static class OrderCodeRules
    {
        static OrderCodeRules()
        {
            CodeRules = new List<ICodeRules>() { new MainCodeRules(), new SubCodeRules() };
        }

        public static IList<ICodeRules> CodeRules { get; private set; }

        /// <summary>
        /// Matching uses plain string equality with no uppercasing, so case matters, and null is
        /// returned when no set lists the code.
        /// </summary>
        public static ICodeRules GetRulesForCode(string code)
        {
            foreach (var codeRules in CodeRules)
            {
                if (codeRules.Codes.Contains(code))
                    return codeRules;
            }

            return null;
        }
    }
}
