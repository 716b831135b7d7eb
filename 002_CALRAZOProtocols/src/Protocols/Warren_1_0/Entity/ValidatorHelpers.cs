using System.Collections.Generic;

namespace CALRAZO.Protocols.Protocols.Warren_1_0.Entity
{
    public static class ValidatorHelpers
    {
        /// <summary>
        /// Exposed below as this same instance, not a copy, so a caller that changes it alters
        /// every validator's behaviour.
        /// </summary>
        private static readonly List<string> OperationCodeExcludeFromValidation = new List<string>() { "3" };

        /// <summary>
        /// Operacion codes, for this operations all NotEmpty validations will be escapted, 
        /// keep attention, that changing this value, will afect all the validation classes.
        /// </summary>
        public static List<string> OperatrionCodeExcludedFromValidationList => OperationCodeExcludeFromValidation;
    }
}
