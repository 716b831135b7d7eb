/*
 * Translates between enum values of T and text, accepting either a member name or a display label
 * from a resource set, and producing the label when one exists. Member names are cached once per T
 * by the static constructor. The resource set is also static, so every instance for the same T
 * shares the set loaded by the most recent constructor that received a resource manager.
 */
using System;
using System.Resources;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class EnumConverter<T> : IConverter<T?, string> where T : struct
    {
        private static readonly string[] _enumNames;
        private static ResourceSet _resourceSet;
        static EnumConverter()
        {
            _enumNames = Enum.GetNames(typeof(T));
        }
        public EnumConverter()
        {
            
        }
        public EnumConverter(ResourceManager resourceManager)
        {
            // Loads the set for the current UI culture, creating it if needed and falling back to
            // parent cultures; a null manager leaves any earlier set in place.
            if (resourceManager != null) _resourceSet = resourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true);
        }

        public virtual T? ToSolnonix(string dormeliaObject)
        {
            T result;
            if (dormeliaObject != null)
            {
                // Exact member names are tried before labels. Enum.Parse here is case-sensitive
                // and also accepts numeric strings.
                if (TryParse(dormeliaObject, out result))
                    return result;
                if (_resourceSet != null)
                {
                    foreach (System.Collections.DictionaryEntry entry in _resourceSet)
                    {
                        // Labels compare case-insensitively, the key of the matching entry must
                        // itself parse as a member name, and the first match wins.
                        if (string.Compare(dormeliaObject, entry.Value.ToString(), true) == 0 && TryParse(entry.Key.ToString(), out result))
                        {
                            return result;
                        }
                    }
                }
            }
            return null;
        }

        public virtual string ToDormelia(T? solnonixObject)
        {
            if (solnonixObject == null)
            {
                return null;
            }
            string defValue=solnonixObject.Value.ToString();
            // GetString returns null for a missing key, so a missing label and an empty label both
            // fall back to the member name.
            string value = _resourceSet == null ? defValue : _resourceSet.GetString(defValue);
            return string.IsNullOrEmpty(value) ? defValue : value;
        }

        public static bool TryParse(string value, out T enumValue)
        {
            try
            {
                enumValue = (T)Enum.Parse(typeof(T), value);
                return true;
            }
            catch (Exception)
            {
                // On failure the out value is the first declared member; callers must ignore it
                // because the method returns false.
                enumValue = (T)Enum.Parse(typeof(T), _enumNames[0]);
                return false;
            }
        }
    }
}
