/*
 * Reads CSV text with CsvHelper into records of a requested type and turns CsvHelper mapping
 * errors into validation details instead of letting them escape. Both read methods build a fresh
 * reader from the injected factory and configuration and walk every row. ValidateFile only
 * collects the errors, while ReadRecords also returns each row's record. GetPropertyIndex uses the
 * same configuration's class maps, so a property name can be tied back to its CSV column.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CsvHelper;
using CsvHelper.Configuration;
using CALRAZO.Protocols.Validation;
// ReSharper disable PossibleMultipleEnumeration

namespace CALRAZO.Protocols.Najari_1_0
{
    public class NajariCsvReader : INajariCsvReader
    {
        private readonly IFactory _csvFactory;
        private readonly CsvConfiguration _csvConfiguration;

        public NajariCsvReader(IFactory csvFactory, CsvConfiguration csvConfiguration)
        {
            _csvFactory = csvFactory;
            _csvConfiguration = csvConfiguration;
        }

        public ValidationResult ValidateFile<T>(TextReader textReader)
        {
            IReader csvReader = _csvFactory.CreateReader(textReader, _csvConfiguration);
            ValidationResult validationResult = new ValidationResult();

            // A failed row does not stop the loop, so one call reports every bad row in the file.
            while (csvReader.Read())
            {
                try
                {
                    csvReader.GetRecord<T>();
                }
                catch (Exception e)
                {
                    // Exceptions that are not CsvHelper's are not read errors and are rethrown
                    // unchanged.
                    if (!(e is CsvHelperException))
                    {
                        throw;
                    }

                    validationResult.Add(ParseValidationDetail(e));
                }
            }

            return validationResult;
        }

        public IEnumerable<ReaderResult<T>> ReadRecords<T>(TextReader textReader)
        {
            List<ReaderResult<T>> records = new List<ReaderResult<T>>();
            IReader csvReader = _csvFactory.CreateReader(textReader, _csvConfiguration);
            while (csvReader.Read())
            {
                // Row is taken before GetRecord, so the index is set even when mapping fails; in
                // that case Record keeps its default value.
                ReaderResult<T> result = new ReaderResult<T>
                {
                    ValidationResult = new ValidationResult(),
                    RecordIndex = csvReader.Context.Row
                };

                try
                {
                    T record = csvReader.GetRecord<T>();
                    result.Record = record;
                }
                catch (Exception e)
                {
                    // As in ValidateFile, only CsvHelper errors become validation details, and any
                    // other exception ends the whole read.
                    if (!(e is CsvHelperException))
                    {
                        throw;
                    }

                    result.ValidationResult.Add(ParseValidationDetail(e));
                }

                records.Add(result);
            }

            return records;
        }

        public int GetPropertyIndex<T>(string propertyName)
        {
            // -1 is returned both when no class map is registered for T and when the map has no
            // member with that name.
            ClassMap<T> classMap = _csvConfiguration.Maps.Find<T>();

            if (classMap == null)
            {
                return -1;
            }

            MemberMap propertyMap =
                classMap.MemberMaps.FirstOrDefault(p => p.Data.Member.Name == propertyName);

            if (propertyMap == null)
            {
                return -1;
            }

            return propertyMap.Data.Index;
        }

        /// <summary>
        /// Callers pass only exceptions already checked to be CsvHelperException, and the cast here
        /// relies on that.
        /// </summary>
        private ValidationDetail ParseValidationDetail(Exception ex)
        {
            // The reading context of CsvHelper's exception holds the row and the field being read.
            var context = ((CsvHelperException)ex).ReadingContext;
            int row = context.Row;
            int field = context.CurrentIndex;
            return new ValidationDetail(ex.Message, SeverityType.Error, row, field);
        }
    }
}
