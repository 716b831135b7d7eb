/*
 * Maps obligation type text to a value of enum T through a resource-backed EnumConverter. When no
 * enum member matches, it falls back to the text passed through TrimmedOrNull. The reverse
 * direction maps either form back to a string.
 */
using System;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Dormelia_3_0.Resources;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class ObligationTypeConverter<T> : IConverter<object, string> where T : struct
    {
        private readonly EnumConverter<T> _enumConverter;

        public ObligationTypeConverter(EnumConverter<T> enumConverter)
        {
            _enumConverter = enumConverter ?? throw new ArgumentNullException(nameof(enumConverter));
        }

        public ObligationTypeConverter() : this(new EnumConverter<T>(ObligationType.ResourceManager))
        {
        }

        public object ToSolnonix(string dormeliaObject)
        {
            var result = _enumConverter.ToSolnonix(dormeliaObject);

            if (!result.HasValue)
            {
                return dormeliaObject.TrimmedOrNull();
            }

            return result.Value;
        }

        public string ToDormelia(object obligationType)
        {
            if (obligationType == null)
            {
                return null;
            }

            T result;
            // Any value whose text EnumConverter.TryParse accepts as a T is mapped back through
            // the resource-backed converter. Other values are returned as text through
            // TrimmedOrNull, mirroring the fallback in ToSolnonix.
            if (EnumConverter<T>.TryParse(obligationType.ToString(), out result))
            {
                return _enumConverter.ToDormelia(result);
            }

            return obligationType.ToString().TrimmedOrNull();
        }
    }
}
