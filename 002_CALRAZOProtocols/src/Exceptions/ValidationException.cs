using System;
using CALRAZO.Protocols.Validation;

namespace CALRAZO.Protocols.Exceptions
{
	/// <summary>
	/// Thrown when a document fails its validation; the message lists the result's details.
	/// </summary>
	public class ValidationException : Exception
	{
		public ValidationException(ValidationResult validationResult)
			: base(validationResult.ToString())
		{
			ValidationResult = validationResult;
		}

		public ValidationResult ValidationResult { get; private set; }
	}
}
