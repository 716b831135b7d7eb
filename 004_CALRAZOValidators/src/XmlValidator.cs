/*
 * Validates XML against one or more XSD schemas and can deserialize a document in the same pass.
 * Every constructor first runs the protected one to create Errors, then stores XmlReaderSettings
 * whose handler adds each schema problem to Errors. IsValid and Deserialize wrap their input in a
 * reader built from those settings, keep it in _reader, and succeed only while Errors is empty.
 * Errors is only ever added to, so problems from loading schemas or from earlier documents also
 * make later calls fail.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.IO;
using CALRAZO.Validators.Serialization;

namespace CALRAZO.Validators
{
    public class XmlValidator
    {
        private bool _closeReader;
        private XmlReader _reader;

        /// <summary>
        /// Chaining to this() comes first because XmlSchema.Read in GetXmlSchemaSet can already
        /// raise events that write to Errors.
        /// </summary>
        public XmlValidator(Stream schemaStream): this()
        {
            if (schemaStream == null) { throw new ArgumentNullException("schemaStream"); }
            XmlSchemaSet schemaSet = GetXmlSchemaSet(new Stream[]{ schemaStream });
            CreateReaderSettings(schemaSet);
        }

        public XmlValidator(Stream[] schemaStream): this()
        {
            XmlSchemaSet schemaSet = GetXmlSchemaSet(schemaStream);
            CreateReaderSettings(schemaSet);
        }

        public XmlValidator(XmlSchema schema):this()
        {
            if (schema == null) { throw new ArgumentNullException("schema"); }
            XmlSchemaSet tmpSet = new XmlSchemaSet();
            tmpSet.Add(schema);
            CreateReaderSettings(tmpSet);
        }

        public XmlValidator(XmlSchemaSet schemaSet):this()
        {
            if (schemaSet == null) { throw new ArgumentNullException("schemaSet"); }
            CreateReaderSettings(schemaSet);
        }

        protected XmlValidator()
        {
            Errors = new List<XmlSchemaException>();
        }


        public List<XmlSchemaException> Errors { get; private set; }

        public XmlReaderSettings ReaderSettings { get; private set; }
        
        public bool IsValid(string xml)
        {
            // IsNullOrEmpty means an empty string also throws ArgumentNullException instead of
            // counting as invalid.
            if (String.IsNullOrEmpty(xml)) { throw new ArgumentNullException("xml"); }
            using (StringReader reader = new StringReader(xml))
            {
                _reader = XmlReader.Create(reader, ReaderSettings);

                // Reading every node to the end is what drives validation. With a handler
                // attached, schema violations go to Errors instead of throwing, though malformed
                // XML still throws XmlException.
                while (_reader.Read())
                {

                }

                _reader.Close();
            }
            return (Errors.Count == 0);
        }

        public bool IsValid(Stream xmlStream)
        {
            if (xmlStream == null) { throw new ArgumentNullException("xmlStream"); }
            // Unlike the string overload, this one does not close _reader, and the stream stays
            // with the caller.
            _reader = XmlReader.Create(xmlStream, ReaderSettings);
            while (_reader.Read())
            {}
            return (Errors.Count == 0);
        }

        public bool IsValid(XmlReader xmlReader)
        {
            if (xmlReader == null) { throw new ArgumentNullException("xmlReader"); }
            // Wraps the caller's reader in a validating reader, so validation happens as the
            // wrapper reads through the source.
            _reader = XmlReader.Create(xmlReader, ReaderSettings);
            while (_reader.Read())
            {}
            return (Errors.Count == 0);
        }

        public T Deserialize<T>(XmlReader xmlReadder) where T: class 
        {
            if (xmlReadder == null) { throw new ArgumentNullException("xmlReadder"); }
            _reader = XmlReader.Create(xmlReadder, ReaderSettings);
            return Deserialize<T>();
        }

        public T Deserialize<T>(Stream xmlStream) where T : class
        {
            if (xmlStream == null) { throw new ArgumentNullException("xmlStream"); }
            _reader = XmlReader.Create(xmlStream, ReaderSettings);
            return Deserialize<T>();
        }

        public T Deserialize<T>(string xml) where T : class
        {
            if (String.IsNullOrEmpty(xml)) { throw new ArgumentNullException("xml"); }
            using(StringReader reader = new StringReader(xml))
            {
                _reader = XmlReader.Create(reader, ReaderSettings);
                return Deserialize<T>();
            }
        }

        /// <summary>
        /// _reader is closed after the read. Null is returned whenever Errors is non-empty,
        /// whatever TryDeserialize produced.
        /// </summary>
        private T Deserialize<T>() where T : class 
        {
            var result = GenericXmlSerialization.TryDeserialize<T>(_reader);
            _reader.Close();
            if (Errors.Count > 0) { result = null; }
            return result;
        }

        public string[] GetValidationErrors()
        {
            string[] errorsArray = new string[Errors.Count];
            for (int i = 0; i < Errors.Count; i++)
            {
                XmlSchemaException exc = Errors[i];
                errorsArray[i] = String.Format("Line: {0}, position: {1}, error: {2}", exc.LineNumber, exc.LinePosition, exc.Message);
            }
            return errorsArray;
        }

        private XmlSchemaSet GetXmlSchemaSet(Stream[] schemaStream)
        {
            if (schemaStream == null) { throw new ArgumentNullException("schemaStream"); }
            // A null array throws ArgumentNullException and an empty one throws ArgumentException,
            // so at least one stream is always read.
            if (schemaStream.Length == 0) { throw new ArgumentException("Collection must contains min one stream", "schemaStream"); }

            XmlSchemaSet schemaSet = new XmlSchemaSet();

            foreach (Stream stream in schemaStream)
            {
                // Each stream is read into one schema, and schema problems go through the same
                // handler into Errors.
                schemaSet.Add(XmlSchema.Read(stream, ValidationEventHandler));
            }

            return schemaSet;
        }

        private void ValidationEventHandler(object sender, ValidationEventArgs e)
        {
            Errors.Add(e.Exception);
        }

        private void CreateReaderSettings(XmlSchemaSet schemaSet)
        {
            XmlReaderSettings settings = new XmlReaderSettings();

            // ValidationType.Schema together with this handler makes readers created from these
            // settings validate against schemaSet and report problems to Errors.
            settings.ValidationEventHandler += ValidationEventHandler;
            settings.ValidationType = ValidationType.Schema;
            settings.Schemas = schemaSet;
            
            this.ReaderSettings = settings;
        }
    }
}
