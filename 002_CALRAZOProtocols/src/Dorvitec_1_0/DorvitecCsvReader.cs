using CsvHelper;
using CsvHelper.Configuration;
using CALRAZO.Protocols.Validation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace CALRAZO.Protocols.Dorvitec_1_0
{
	/// <summary>
	/// Reads obligation rows through CsvHelper and turns its read errors into validation details
	/// carrying row and field numbers.
	/// </summary>
	public class DorvitecCsvReader : IDorvitecCsvReader
	{
		private const string LineNumberRegexPattern = "^Row\\: '(?<index>\\d+)'";
		private const string FieldNumberRegexPattern = "^Field Index\\: '(?<index>\\d+)'";
		private const string CsvHelperExceptionDataKey = "CsvHelper";

		private readonly ICsvFactory _csvFactory;
		private readonly CsvConfiguration _csvConfiguration;
		private readonly int _startLine;

		public DorvitecCsvReader(ICsvFactory csvFactory, CsvConfiguration csvConfiguration, int startLine)
		{
			_csvFactory = csvFactory;
			_csvConfiguration = csvConfiguration;
			_startLine = startLine;
		}

		public ValidationResult ValidateFile<T>(TextReader textReader)
		{
			var reader = _csvFactory.CreateReader(textReader, _csvConfiguration);
			var result = new ValidationResult();
			while (reader.Read())
			{
				try
				{
					// Rows with fewer than three fields are rejected before mapping, but this
					// exception carries no CsvHelper data entry, so it propagates and aborts
					// validation.
					if (reader.CurrentRecord.Length < 3)
					{
						throw new NotSupportedException("Not enough fields. Minimum 3 fields are required.");
					}
					reader.GetRecord<T>();
				}
				catch (Exception ex)
				{
					// Only exceptions tagged with CsvHelper's data entry are reported as row
					// errors; any other failure propagates to the caller.
					if (!ex.Data.Contains(CsvHelperExceptionDataKey))
					{
						throw;
					}
					result.Add(ParseValidationDetail(ex));
				}
			}
			return result;
		}

		public IEnumerable<ReaderResult<T>> ReadRecords<T>(TextReader textReader)
		{
			var result = new List<ReaderResult<T>>();
			var reader = _csvFactory.CreateReader(textReader, _csvConfiguration);
			// The counter starts at -1 so the first row read gets index 0 and rows below
			// _startLine are skipped.
			int i = -1;
			while (reader.Read())
			{
				if (++i < _startLine)
				{
					continue;
				}
				var data = new ReaderResult<T>
				{
					ValidationResult = new ValidationResult(),
					RecordIndex = reader.Row
				};
				try
				{
					var record = reader.GetRecord<T>();
					data.Record = record;
				}
				catch (Exception ex)
				{
					if (!ex.Data.Contains(CsvHelperExceptionDataKey))
					{
						throw;
					}
					data.ValidationResult.Add(ParseValidationDetail(ex));
				}
				result.Add(data);
			}
			return result;
		}

		/// <summary>
		/// Returns the mapped column index for a property, or -1 when no map or property mapping
		/// exists.
		/// </summary>
		public int GetPropertyIndex<T>(string propertyName)
		{
			var map = _csvConfiguration.Maps.Find<T>();
			if (map == null)
			{
				return -1;
			}
			var propertyMap = map.PropertyMaps.FirstOrDefault(p => p.Data.Property.Name == propertyName);
			if (propertyMap == null)
			{
				return -1;
			}
			return propertyMap.Data.Index;
		}

		/// <summary>
		/// Expects CsvHelper's data text to contain lines beginning "Row: 'n'" and "Field Index:
		/// 'n'"; if either is missing, int.Parse throws on the empty group value.
		/// </summary>
		private ValidationDetail ParseValidationDetail(Exception ex)
		{
			var dataCsvHelper = ex.Data[CsvHelperExceptionDataKey] as string;
			var lineNumberRegex = new Regex(LineNumberRegexPattern, RegexOptions.Multiline);
			var fieldNumberRegex = new Regex(FieldNumberRegexPattern, RegexOptions.Multiline);

			var line = int.Parse(lineNumberRegex.Match(dataCsvHelper).Groups["index"].Value);
			var field = int.Parse(fieldNumberRegex.Match(dataCsvHelper).Groups["index"].Value);
			return new ValidationDetail(ex.Message, SeverityType.Error, line, field);
		}
	}
}
