using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using CsvHelper;
using CsvHelper.Configuration;
using CALRAZO.Protocols.Validation;
// ReSharper disable PossibleMultipleEnumeration

namespace CALRAZO.Protocols.Najari_1_0
{
    public class NajariCsvReader : INajariCsvReader
    {
        /// <summary>
        /// Both patterns read CsvHelper's exception detail text, and Multiline lets ^ match at the
        /// start of any line of it.
        /// </summary>
        private const string lineNumberRegexPattern = @"^Row\: '(?<index>\d+)'";
        private const string fieldNumberRegexPattern = @"^Field Index\: '(?<index>\d+)'";
        private const string CsvHelperExceptionDataKey = "CsvHelper";

        private readonly ICsvFactory _csvFactory;
        private readonly CsvConfiguration _csvConfiguration;

        public NajariCsvReader(ICsvFactory csvFactory, CsvConfiguration csvConfiguration)
        {
            _csvFactory = csvFactory;
            _csvConfiguration = csvConfiguration;
        }

        /// <summary>
        /// Only reports per-row read errors; rows that map cleanly are discarded without further
        /// checks.
        /// </summary>
        public ValidationResult ValidateFile<T>(TextReader textReader)
        {
            ICsvReader csvReader = _csvFactory.CreateReader(textReader, _csvConfiguration);
            ValidationResult validationResult = new ValidationResult();

            while (csvReader.Read())
            {
                try
                {
                    csvReader.GetRecord<T>();
                }
                catch (Exception e)
                {
                    // Exceptions without CsvHelper's detail entry are not read errors and are
                    // rethrown unchanged.
                    if (!e.Data.Contains(CsvHelperExceptionDataKey))
                    {
                        throw;
                    }

                    validationResult.Add(ParseValidationDetail(e));
                }
            }

            return validationResult;
        }

        /// <summary>
        /// Every row yields a result, and Record stays at its default when the row could not be
        /// mapped.
        /// </summary>
        public IEnumerable<ReaderResult<T>> ReadRecords<T>(TextReader textReader)
        {
            List<ReaderResult<T>> records = new List<ReaderResult<T>>();
            ICsvReader csvReader = _csvFactory.CreateReader(textReader, _csvConfiguration);
            while (csvReader.Read())
            {
                ReaderResult<T> result = new ReaderResult<T>
                {
                    ValidationResult = new ValidationResult(),
                    RecordIndex = csvReader.Row
                };

                try
                {
                    T record = csvReader.GetRecord<T>();
                    result.Record = record;
                }
                catch (Exception e)
                {
                    if (!e.Data.Contains(CsvHelperExceptionDataKey))
                    {
                        throw;
                    }

                    result.ValidationResult.Add(ParseValidationDetail(e));
                }

                records.Add(result);
            }

            return records;
        }

        /// <summary>
        /// Gives the column index mapped to a property, or -1 when the type or property has no map.
        /// </summary>
        public int GetPropertyIndex<T>(string propertyName)
        {
            CsvClassMap<T> classMap = _csvConfiguration.Maps.Find<T>();

            if (classMap == null)
            {
                return -1;
            }

            CsvPropertyMap propertyMap =
                classMap.PropertyMaps.FirstOrDefault(p => p.Data.Property.Name == propertyName);

            if (propertyMap == null)
            {
                return -1;
            }

            return propertyMap.Data.Index;
        }

        private ValidationDetail ParseValidationDetail(Exception ex)
        {
            var csvHelperMessage = ex.Data[CsvHelperExceptionDataKey] as string;

            Regex lineNumberRegex = new Regex(lineNumberRegexPattern, RegexOptions.Multiline);
            Regex fieldNumberRegex = new Regex(fieldNumberRegexPattern, RegexOptions.Multiline);

            // int.Parse throws FormatException if the message lacks a row or field line, because
            // the failed match leaves the group empty.
            int row = int.Parse(lineNumberRegex.Match(csvHelperMessage).Groups["index"].Value);
            int field = int.Parse(fieldNumberRegex.Match(csvHelperMessage).Groups["index"].Value);
            return new ValidationDetail(ex.Message, SeverityType.Error, row, field);
        }
    }
}
