/*
 * Event arguments that carry a single ValidationDetail to the subscribers of a validation event.
 */
using System;
using FluentValidation.Results;

namespace CALRAZO.Protocols.Validation
{
    public class ValidationEventArgs : EventArgs
    {
        public ValidationEventArgs(ValidationDetail validationDetail)
        {
            this.Detail = validationDetail;
        }

        public ValidationDetail Detail { get; private set; }
    }
}
