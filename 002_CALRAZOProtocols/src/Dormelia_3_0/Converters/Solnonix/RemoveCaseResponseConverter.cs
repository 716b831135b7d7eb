using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using Order = CALRAZO.Protocols.Dormelia_3_0.Entity.Order;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    
    /// <summary>
    /// Remove responses reuse the add-information response mapping and only stamp the order code.
    /// </summary>
    public class RemoveCaseResponseConverter : InformationResponseConverter
    {
        public RemoveCaseResponseConverter(IConverter<InformationResponseCase, Order> informationResponseCaseConverter) : base(informationResponseCaseConverter)
        {
        }

        public RemoveCaseResponseConverter() : this(new InformationResponseCaseConverter())
        {
        }

        /// <summary>
        /// Response types other than add, update and remove throw in the base before the code is
        /// set.
        /// </summary>
        public override Order ToDormelia(InformationManagementOrderResponse solnonixObject)
        {
            var result = base.ToDormelia(solnonixObject);
            result.Code = "RMC";
            return result;
        }
    }
}
