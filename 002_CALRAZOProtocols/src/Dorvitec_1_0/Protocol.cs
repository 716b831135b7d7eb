/*
 * Reads Dorvitec CSV obligation files and turns them into Solnonix XML; the reverse direction is
 * not supported. Input passes through the injected CSV reader, which yields one result per row.
 * Mapped records then go either to the obligation validator, whose failures become localized row
 * and column errors, or to the converter and XML serializer. No state is kept between calls beyond
 * the injected collaborators.
 */
using System;
using System.IO;
using System.Linq;
using FluentValidation.Results;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using CALRAZO.Protocols.Dorvitec_1_0.Entity;
using CALRAZO.Protocols.Dorvitec_1_0.Validation;
using CALRAZO.Protocols.Validation;
using CALRAZO.Validators;
using ValidationResult = CALRAZO.Protocols.Validation.ValidationResult;

namespace CALRAZO.Protocols.Dorvitec_1_0
{
	public class Protocol : CsvProtocol, IProtocol
	{
		private readonly IDorvitecCsvReader _reader;
		private readonly IDorvitecConverter _converter;
		private readonly ObligationValidator _obligationValidator;
		private readonly XmlProtocolSerializer _xmlProtocolSerializer;
		private readonly System.Resources.ResourceManager _errorsResourceManager;
		private readonly System.Resources.ResourceManager _propertiesResourceManager;



		public Protocol(
			IDorvitecCsvReader reader,
			IDorvitecConverter converter,
			ObligationValidator obligationValidator,
			XmlProtocolSerializer xmlProtocolSerializer,
			System.Resources.ResourceManager errorsResourceManager,
			System.Resources.ResourceManager propertiesResourceManager) : base(null, new ProtocolInfo("DORVITEC", "1.0", "csv"))
		{
			_reader = reader;
			_converter = converter;
			_obligationValidator = obligationValidator;
			_xmlProtocolSerializer = xmlProtocolSerializer;
			_errorsResourceManager = errorsResourceManager;
			_propertiesResourceManager = propertiesResourceManager;
		}


		/// <summary>
		/// Any ValidateFile call that finishes without throwing returns true, so rows with mapping
		/// errors still count as readable because the returned result is discarded; any exception
		/// returns false.
		/// </summary>
		public bool CanRead(TextReader inputStream)
		{
			try
			{
				_reader.ValidateFile<Obligation>(inputStream);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public ValidationResult ValidateInput(TextReader input)
		{
			var output = new ValidationResult();
			// Materialized so both passes below walk the same row results.
			var readerResults = _reader.ReadRecords<Obligation>(input).ToArray();

			// validate csv
			foreach (var validationDetail in readerResults.SelectMany(r => r.ValidationResult.Details))
			{
				output.Add(validationDetail);
			}

			// validate obligations
			foreach (var result in readerResults.Where(r => r.Record != null))
			{
				var validationResult = _obligationValidator.Validate(result.Record);
				foreach (var validationFailure in validationResult.Errors)
				{
					var validationData = validationFailure.CustomState as ValidationData;
					// The error text comes from the errors resource, falling back to the raw key,
					// with the localized property name as its argument.
					var message = string.Format(_errorsResourceManager.GetString(validationData.ResourceKey) ?? validationData.ResourceKey,
						_propertiesResourceManager.GetString(validationFailure.PropertyName));
					// The row comes from the CSV reader and the column from the class map, which
					// gives -1 when the property is not mapped.
					output.Add(new ValidationDetail(
						message,
						SeverityType.Error,
						result.RecordIndex,
						_reader.GetPropertyIndex<Obligation>(validationFailure.PropertyName)
					));
				}
			}
			return output;
		}

		public void ConvertInputToSolnonix(TextReader input, TextWriter output)
		{
			// Rows that failed to map are skipped, so only mapped records reach the converter.
			var readerResults = _reader.ReadRecords<Obligation>(input);
			var data = _converter.Convert(readerResults.Where(r => r.Record != null).Select(r => r.Record));
			_xmlProtocolSerializer.Serialize(output, data);
		}

		/// <summary>
		/// Only the input direction exists, so this and the two members below always throw
		/// NotSupportedException.
		/// </summary>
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
