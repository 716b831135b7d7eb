using CsvHelper;
using CsvHelper.Configuration;
using CALRAZO.Protocols.Validation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace CALRAZO.Protocols.Dorvitec_1_0
{
	/// <summary>
	/// Reads obligation rows through CsvHelper and turns its read errors into validation details
	/// carrying row and field numbers.
	/// </summary>
	public class DorvitecCsvReader : IDorvitecCsvReader
	{
		private readonly IFactory _csvFactory;
		private readonly CsvConfiguration _csvConfiguration;
		private readonly int _startLine;

		public DorvitecCsvReader(IFactory csvFactory, CsvConfiguration csvConfiguration, int startLine)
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
					// exception is not CsvHelper's, so it propagates and aborts validation.
					if (reader.Context.Record.Length < 3)
					{
						throw new NotSupportedException("Not enough fields. Minimum 3 fields are required.");
					}
					reader.GetRecord<T>();
				}
				catch (Exception ex)
				{
					// Only CsvHelper's exceptions are reported as row errors; any other failure
					// propagates to the caller.
					if (!(ex is CsvHelperException))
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
					RecordIndex = reader.Context.Row
				};
				try
				{
					var record = reader.GetRecord<T>();
					data.Record = record;
				}
				catch (Exception ex)
				{
					if (!(ex is CsvHelperException))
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
			var propertyMap = map.MemberMaps.FirstOrDefault(p => p.Data.Member.Name == propertyName);
			if (propertyMap == null)
			{
				return -1;
			}
			return propertyMap.Data.Index;
		}

		/// <summary>
		/// Takes the row and the field being read from the reading context of CsvHelper's exception.
		/// </summary>
		private ValidationDetail ParseValidationDetail(Exception ex)
		{
			var context = ((CsvHelperException)ex).ReadingContext;
			var line = context.Row;
			var field = context.CurrentIndex;
			return new ValidationDetail(ex.Message, SeverityType.Error, line, field);
		}
	}
}
