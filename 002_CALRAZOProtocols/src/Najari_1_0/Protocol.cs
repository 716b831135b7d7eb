/*
 * Implements the NAJARI 1.0 CSV protocol, which works in one direction only: CSV obligations in,
 * Solnonix XML out. CanRead and ValidateInput rely on the injected CSV reader to map rows.
 * ValidateInput then adds the obligation validator's rule failures with localized messages.
 * ConvertInputToSolnonix reads the rows, hands the mapped obligations to the converter and
 * serializes the result, while the output-side methods throw NotSupportedException.
 */
using System;
using System.IO;
using System.Linq;
using System.Resources;
using CALRAZO.Protocols.Najari_1_0.Entity;
using CALRAZO.Protocols.Najari_1_0.Validation;
using CALRAZO.Protocols.Validation;
// ReSharper disable PossibleMultipleEnumeration

namespace CALRAZO.Protocols.Najari_1_0
{
    public class Protocol : CsvProtocol, IProtocol
    {
        private readonly INajariCsvReader _reader;
        private readonly INajariConverter _converter;
        private readonly ObligationValidator _obligationValidator;
        private readonly XmlProtocolSerializer _xmlProtocolSerializer;
        private readonly ResourceManager _errorResourceManager;
        private readonly ResourceManager _propertiesResourceManager;

        public Protocol(INajariCsvReader reader, INajariConverter converter, ObligationValidator obligationValidator, XmlProtocolSerializer xmlProtocolSerializer, ResourceManager errorResourceManager, ResourceManager propertiesResourceManager)
            : base(null, new ProtocolInfo("NAJARI", "1.0", "csv"))
        {
            _reader = reader;
            _converter = converter;
            _obligationValidator = obligationValidator;
            _xmlProtocolSerializer = xmlProtocolSerializer;
            _errorResourceManager = errorResourceManager;
            _propertiesResourceManager = propertiesResourceManager;
        }

        /// <summary>
        /// Input is accepted only if every row maps to Obligation without a CsvHelper error, and
        /// the reader is read to its end.
        /// </summary>
        public bool CanRead(TextReader inputStream)
        {
            return _reader.ValidateFile<Obligation>(inputStream).IsValid;
        }

        public ValidationResult ValidateInput(TextReader input)
        {
            ValidationResult result = new ValidationResult();

            // The records are materialized once because they are enumerated twice below, first for
            // read errors and then for rule checks.
            var records = _reader.ReadRecords<Obligation>(input).ToArray();
            foreach (var validationDetail in records.SelectMany(r => r.ValidationResult.Details))
            {
                result.Add(validationDetail);
            }

            // Rows that failed to map are left out here, since their read errors were already
            // added above.
            foreach (var readerResult in records.Where(r => r.Record != null))
            {
                foreach (var validationFailure in _obligationValidator.Validate(readerResult.Record).Errors)
                {
                    // This expects each of the validator's rules to attach ValidationData as its
                    // custom state.
                    var validationData = validationFailure.CustomState as ValidationData;
                    // The localized error text is a format string that receives the localized
                    // property name. When no text exists for the key, the key itself is used as
                    // the format.
                    string message = string.Format(
                        _errorResourceManager.GetString(validationData.ResourceKey) ?? validationData.ResourceKey,
                        _propertiesResourceManager.GetString(validationFailure.PropertyName));
                    result.Add(new ValidationDetail(message, SeverityType.Error, readerResult.RecordIndex, _reader.GetPropertyIndex<Obligation>(validationFailure.PropertyName)));
                }
            }

            return result;
        }

        public void ConvertInputToSolnonix(TextReader input, TextWriter output)
        {
            // No validation here: rows that failed to map are skipped, so only mapped records reach the converter.
            var records = _reader.ReadRecords<Obligation>(input);
            var inputSolnonix = _converter.Convert(records.Where(r => r.Record != null).Select(r => r.Record));
            _xmlProtocolSerializer.Serialize(output, inputSolnonix);
        }

        public ValidationResult ValidateOutput(TextReader output)
        {
            throw new NotSupportedException();
        }

        public void ConvertSolnonixToOutput(TextReader input, TextWriter output)
        {
            throw new NotSupportedException();
        }

        public string GetRepeatFile(TextReader input, TextReader output)
        {
            throw new NotSupportedException();
        }
    }
}
