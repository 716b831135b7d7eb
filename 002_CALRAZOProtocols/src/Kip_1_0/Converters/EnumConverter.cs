/*
 * Converts between a nullable enum value and its text, first by member name and then, when a
 * resource set is loaded, by resource strings keyed by member name. The member-name list and the
 * resource set are static, so every EnumConverter instance for the same T shares them. A
 * constructor given a non-null ResourceManager replaces that set for all such instances, and the
 * parameterless constructor leaves it as it is. Both directions rely on TryParse, which reports
 * bad text through its return value instead of throwing.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Resources;

namespace CALRAZO.Protocols.Kip_1_0.Converters
{
    public class EnumConverter<T> : IConverter<T?, string>
        where T : struct
    {
        private static readonly string[] _enumNames;

        /// <summary>
        /// Loaded for the current UI culture with fallback to parent cultures; stays null until a
        /// ResourceManager is passed.
        /// </summary>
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
            if (resourceManager != null)
            {
                _resourceSet = resourceManager.GetResourceSet(CultureInfo.CurrentUICulture, createIfNotExists: true, tryParents: true);
            }
        }

        public virtual T? ToEntity(string kipObject)
        {
            if (kipObject == null)
            {
                return null;
            }

            // Check if it's a simple name matching enum value name
            if (TryParse(kipObject, out T enumValue))
            {
                return enumValue;
            }

            // Check if it's a resource string matching enum value name
            if (_resourceSet != null)
            {
                foreach (DictionaryEntry dictionaryEntry in _resourceSet)
                {
                    // The resource text is matched ignoring case, and the entry's key must itself
                    // parse as a member name; the first entry meeting both wins.
                    if (string.Compare(kipObject, dictionaryEntry.Value.ToString(), true) == 0
                        && TryParse(dictionaryEntry.Key.ToString(), out enumValue))
                    {
                        return enumValue;
                    }
                }
            }

            return null;
        }

        public virtual string FromEntity(T? entityObject)
        {
            if (entityObject == null)
            {
                return null;
            }

            string enumValueName = entityObject.Value.ToString();
            // A missing set, or a missing or empty resource string, falls back to the member name,
            // so a value Foo with no entry yields "Foo".
            string kipValue = _resourceSet == null ? enumValueName : _resourceSet.GetString(enumValueName);
            return string.IsNullOrEmpty(kipValue) ? enumValueName : kipValue;
        }

        public static bool TryParse(string value, out T enumValue)
        {
            try
            {
                // Enum.Parse is case-sensitive here and also accepts numeric text such as "1",
                // even when no member has that value.
                enumValue = (T)Enum.Parse(typeof(T), value);
                return true;
            }
            catch (Exception)
            {
                // On any failure, including null text, the out value becomes the first declared
                // member, so only the return flag tells whether parsing succeeded.
                enumValue = (T)Enum.Parse(typeof(T), _enumNames[0]);
                return false;
            }
        }
    }
}
