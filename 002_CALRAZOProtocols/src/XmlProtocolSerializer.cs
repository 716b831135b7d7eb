/*
 * Serializes and deserializes objects as XML with XmlSerializer, and can validate input against
 * XSD schemas while it is read. Serializers are cached per type in a static dictionary that all
 * instances share, guarded by a lock. Every use of a serializer is also locked on that serializer.
 * Schema warnings and errors, including those raised while the schemas themselves load, go through
 * ValidationEventHandler into one ValidationResult per instance. Deserialize with schemas returns
 * that result rather than throwing when schema errors have been recorded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using FluentValidation.Internal;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols
{
    public class XmlProtocolSerializer
    {
        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType, "System.Object");
        /// <summary>
        /// Cache mapping each type to its serializer, shared by every instance. GetSerializer fills
        /// it on demand, and the instance constructor or InitializeCache can replace or refill it.
        /// </summary>
        private static Dictionary<Type, XmlSerializer> _serializers = new Dictionary<Type, XmlSerializer>();
        private static readonly object _serializersLock = new object();
        /// <summary>
        /// Receives every validation event from the readers and schemas this instance creates.
        /// Nothing in this class clears it, so a later call also returns details from earlier calls
        /// on the same instance.
        /// </summary>
        private ValidationResult _validationResult = new ValidationResult();

        public XmlProtocolSerializer(Dictionary<Type, XmlSerializer> serializers)
        {
            if (serializers == null)
                throw new ArgumentNullException("serializers");
            // Replaces the static cache itself, so the given dictionary becomes shared by every
            // instance, and serializers that GetSerializer creates later are added to it.
            _serializers = serializers;
        }
        public XmlProtocolSerializer()
        {
        }

        public static void InitializeCache(Dictionary<Type, XmlSerializer> serializers)
        {
            if (serializers != null)
            {
                // Copies the entries rather than adopting the dictionary, so the caller's
                // dictionary stays separate. A null argument leaves the cache unchanged.
                _serializers.Clear();
                serializers.ForEach(x => _serializers.Add(x.Key, x.Value));
            }
        }

        public ValidationResult Validate(TextReader input, Stream[] schemas)
        {
            if (input == null)
            {
                throw new ArgumentNullException(nameof(input));
            }

            try
            {
                XmlReader reader = GetReader(input, schemas);
                // Reading to the end is what drives schema validation. Each schema problem arrives
                // through ValidationEventHandler rather than as an exception.
                while (reader.Read())
                {
                }
            }
            catch (Exception)
            {
                // A failure that is not a schema problem, such as malformed XML, adds a generic
                // detail to the result before the exception reaches the caller.
                _validationResult.Add(new ValidationDetail("General serialization error"));
                throw;
            }
            

            return _validationResult;
        }

        public bool CanDeserialize<T>(TextReader input) where T : class
        {
            XmlSerializer objectSerializer = GetSerializer(typeof(T));

            // The cache hands the same serializer object to every caller, so locking on it
            // serializes all use of that serializer across instances.
            lock (objectSerializer)
            {
                try
                {
                    // Only checks whether the reader's first element is one this serializer
                    // accepts. No schema is applied here.
                    return objectSerializer.CanDeserialize(XmlReader.Create(input));
                }
                catch (Exception e)
                {
                    throw new SerializationException("Wrong entity type or input", e);
                }
            }
        }

        public ValidationResult Deserialize<T>(TextReader input, Stream[] schemas, out T entity) where T : class
        {
            XmlSerializer objectSerializer = GetSerializer(typeof(T));
            // The reader is built outside the try block, so a null or empty schema array throws
            // its argument exception straight to the caller.
            XmlReader reader = GetReader(input, schemas);

            entity = null;
            try
            {
                lock (objectSerializer)
                {
                    entity = objectSerializer.Deserialize(reader) as T;
                }
            }
            catch (Exception e)
            {
                // When Error or Fatal details are already recorded, the exception is swallowed and
                // the caller gets a null entity plus the result explaining why; otherwise the
                // failure is wrapped and rethrown. If deserialization succeeds despite schema
                // errors, the entity comes back with an invalid result, so callers need to check
                // IsValid.
                if (_validationResult.IsValid)
                {
                    throw new SerializationException("Wrong entity type or input", e);
                }
            }

            return _validationResult;
        }

        /// <summary>
        /// Deserializes with no schema and turns every failure into a SerializationException.
        /// </summary>
        public T Deserialize<T>(TextReader input) where T : class
        {
            XmlSerializer objectSerializer = GetSerializer(typeof(T));
            T entity = null;

            lock (objectSerializer)
            {
                try
                {
                    entity = objectSerializer.Deserialize(input) as T;
                }
                catch (Exception e)
                {
                    throw new SerializationException("Wrong entity type or input", e);
                }

                return entity;
            }
        }

        public virtual void SerializeWithoutXSIType<T>(TextWriter stream, T entity) where T : class
        {
            XmlSerializer objectSerializer = GetSerializer(typeof(T));
            lock (objectSerializer)
            {
                // Works like Serialize but wraps the writer in NonXsiTextWriter before writing.
                objectSerializer.Serialize(new NonXsiTextWriter(stream), entity);
            }
        }

        public virtual void Serialize<T>(TextWriter stream, T entity) where T : class
        {
            XmlSerializer objectSerializer = GetSerializer(typeof(T));
            lock (objectSerializer)
            {
                objectSerializer.Serialize(stream, entity);
            }
        }

        /// <summary>
        /// For callers that know the type only at run time. The serializer is chosen by the type
        /// argument, not by the entity's own type.
        /// </summary>
        public virtual void Serialize(TextWriter stream, Object entity, Type type)
        {
            XmlSerializer objectSerializer = GetSerializer(type);
            lock (objectSerializer)
            {
                objectSerializer.Serialize(stream, entity);
            }
        }

        private static XmlSerializer GetSerializer(Type type)
        {
            // Lookup and creation share one lock, so two threads cannot both build a serializer
            // for the same type, and building an XmlSerializer is costly.
            lock (_serializersLock)
            {
                if (_serializers.ContainsKey(type))
                {
                    _log.Debug("Get serializer from cache for type: {0}", type.FullName);
                    return _serializers[type];
                }

                _log.Debug("Creating new serializer for type: {0}", type.FullName);
                XmlSerializer serializer = new XmlSerializer(type);
                AddSerializer(serializer, type);
                return serializer;
            }
        }

        private static void AddSerializer(XmlSerializer serializer, Type type)
        {
            try
            {
                _log.Debug("Adding serializer for type: {0} to cache", type.FullName);
                // A failure to add, such as a key that is already present, is only logged at Info
                // level. GetSerializer still returns the new serializer, which is simply not
                // cached.
                _serializers.Add(type, serializer);
            }
            catch (Exception e)
            {
                _log.Info($"Error occured while adding new serializer for type: {type.FullName}", e);
            }
        }

        private XmlReader GetReader(TextReader input, params Stream[] schemas)
        {
            XmlSchemaSet schemaSet = GetXmlSchemaSet(schemas);
            XmlReaderSettings settings = CreateReaderSettings(schemaSet);

            return XmlReader.Create(input, settings);
        }

        private XmlReaderSettings CreateReaderSettings(XmlSchemaSet schemaSet)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // With a handler attached, schema problems are reported to it instead of being thrown,
            // so reading continues and every problem is collected.
            settings.ValidationEventHandler += new ValidationEventHandler(ValidationEventHandler);

            settings.ValidationType = ValidationType.Schema;
            settings.Schemas = schemaSet;
            return settings;
        }

        private XmlSchemaSet GetXmlSchemaSet(Stream[] schemaStream)
        {
            if (schemaStream == null)
            {
                throw new ArgumentNullException(nameof(schemaStream));
            }

            if (schemaStream.Length == 0)
            {
                // At least one schema is required because the reader always validates against the
                // set.
                throw new ArgumentException("Collection must contains min one stream", nameof(schemaStream));
            }

            XmlSchemaSet schemaSet = new XmlSchemaSet();

            foreach (Stream stream in schemaStream)
            {
                // Rewinds each stream so the same schema streams can be read again on a later
                // call, which requires the streams to be seekable.
                stream.Position = 0;
                // Errors found while parsing a schema also go into this instance's result.
                schemaSet.Add(XmlSchema.Read(stream, ValidationEventHandler));
            }

            return schemaSet;
        }

        private void ValidationEventHandler(object sender, System.Xml.Schema.ValidationEventArgs validationEventArgs)
        {
            // Warnings and errors are both recorded, and ValidationDetail.Create marks every one
            // as Error severity, so a schema warning also makes the result invalid.
            _validationResult.Add(validationEventArgs.Exception);
        }
    }
}
