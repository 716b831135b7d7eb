/*
 * Translates obligation titles through a resource set read once for the current UI culture:
 * ToEntity maps a resource key to its value, and FromEntity maps a value back to its key. Both
 * compare the untrimmed input exactly and case-sensitively. Both return null when TrimmedOrNull
 * gives null or when no entry matches, and when several entries share a value FromEntity takes the
 * first one the set enumerates.
 */
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Resources;
using CALRAZO.Protocols.Helpers;

namespace CALRAZO.Protocols.Kip_1_0.Converters
{
    public class ObligationTitleConverter : IConverter<string, string>
    {
        private readonly ResourceSet _resourceSet;

        public ObligationTitleConverter(ResourceManager resourceManager)
        {
            if (resourceManager == null)
            {
                // A resource set is required here, since both lookups depend on it.
                throw new ArgumentNullException("resourceManager");
            }

            _resourceSet = resourceManager.GetResourceSet(CultureInfo.CurrentUICulture, createIfNotExists: true, tryParents: true);
        }

        public string ToEntity(string kipObject)
        {
            return StringExtensions.TrimmedOrNull(kipObject) == null
                ? null
                : _resourceSet
                    .Cast<DictionaryEntry>()
                    .Where(dictionaryEntry => (string)dictionaryEntry.Key == kipObject)
                    .Select(dictionaryEntry => dictionaryEntry.Value.ToString())
                    .FirstOrDefault();
        }

        public string FromEntity(string entityObject)
        {
            return StringExtensions.TrimmedOrNull(entityObject) == null
                ? null
                : _resourceSet
                    .Cast<DictionaryEntry>()
                    .Where(dictionaryEntry => (string)dictionaryEntry.Value == entityObject)
                    .Select(dictionaryEntry => dictionaryEntry.Key.ToString())
                    .FirstOrDefault();
        }
    }
}
