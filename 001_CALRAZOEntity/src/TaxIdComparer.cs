/*
 * Compares tax identifiers by a normalized form: hyphens and spaces are removed, the text is
 * upper-cased, a leading PL is dropped, and the result is trimmed. Equals and GetHashCode both use
 * that form, so identifiers treated as equal also hash alike when used as dictionary or set keys.
 * A null argument to either method throws ArgumentNullException.
 */
using System;
using System.Collections.Generic;

namespace CALRAZO.Entity
{
    public class TaxIdComparer : IEqualityComparer<string>
    {
       #region Implementation of IEqualityComparer<in string>

        public bool Equals(string taxId1, string taxId2)
        {
            if (null == taxId1)
            {
              throw new ArgumentNullException("taxId1");
            }

            if (null == taxId2)
            {
              throw new ArgumentNullException("taxId2");
            }
            return string.Equals(TaxIdComparer.NormalizeTaxIdForComparison(taxId1),
                                 TaxIdComparer.NormalizeTaxIdForComparison(taxId2));
        }

        public int GetHashCode(string taxId)
        {
            if (null == taxId)
            {
              throw new ArgumentNullException("taxId");
            }
            return TaxIdComparer.NormalizeTaxIdForComparison(taxId).GetHashCode();
        }
        #endregion

        private static string NormalizeTaxIdForComparison(string taxId)
        {
            if (null == taxId)
            {
              throw new ArgumentNullException("taxId");
            }

            // For example, "pl 123-456" becomes "pl 123456", then "pl123456", then "PL123456", and
            // the PL check below reduces it to "123456".
            var result = taxId.Replace("-", string.Empty).Replace(" ", string.Empty).ToUpper();

            if (result.StartsWith("PL"))
            {
                result = result.Substring("PL".Length);
            }

            // Plain spaces are already removed here, so Trim only strips other whitespace such as
            // tabs or line breaks at the ends.
            return result.Trim();
        }

    }
}
