/*
 * Writes XML like XmlTextWriter but drops xsi:type attributes passed to WriteStartAttribute.
 * WriteStartAttribute raises a flag for that attribute, WriteString discards text while the flag
 * is up, and WriteEndAttribute lowers the flag without closing anything. The three calls must
 * therefore come in that order. Other attributes, including other schema-instance ones, pass
 * through.
 */
namespace CALRAZO.Protocols
{
    using System.IO;
    using System.Xml;

    public class NonXsiTextWriter : XmlTextWriter
    {
        private bool _skipAttribute;

        public NonXsiTextWriter(TextWriter w) : base(w)
        { }

        public NonXsiTextWriter(Stream w, System.Text.Encoding encoding) : base(w, encoding)
        { }

        public NonXsiTextWriter(string filename, System.Text.Encoding encoding)
            : base(filename, encoding)
        { }

        public override void WriteStartAttribute(string prefix, string localName, string ns)
        {
            if (ns == "http://www.w3.org/2001/XMLSchema-instance" && localName == "type")
                _skipAttribute = true;
            else
                base.WriteStartAttribute(prefix, localName, ns);
        }

        public override void WriteString(string text)
        {
            if (!_skipAttribute)
                base.WriteString(text);
        }

        public override void WriteEndAttribute()
        {
            if (_skipAttribute)
            {
                _skipAttribute = false;
            }
            else
            {
                base.WriteEndAttribute();
            }
        }
    }

}
