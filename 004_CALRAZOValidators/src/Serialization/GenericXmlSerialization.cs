/*
 * Deserializes an object of type T from an XmlReader. It returns null instead of throwing when the
 * reader is not on an element that an XmlSerializer for T can read.
 */
using System.Xml;
using System.Xml.Serialization;

namespace CALRAZO.Validators.Serialization
{
    class GenericXmlSerialization
    {
        public static T TryDeserialize<T>(XmlReader reader)
            where T : class
        {
            XmlSerializer x = new XmlSerializer(typeof(T));

            return x.CanDeserialize(reader) ? (T)x.Deserialize(reader) : null;
        }
    }
}
