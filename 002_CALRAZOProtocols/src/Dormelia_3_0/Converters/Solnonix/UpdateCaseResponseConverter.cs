/*
 * Turns a Solnonix case-update response into a Dormelia order through the inherited conversion,
 * then stamps the code "UPC".
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Protocols.Dormelia_3_0.Entity;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
	public class UpdateCaseResponseConverter : InformationResponseConverter
	{
		public UpdateCaseResponseConverter(IConverter<InformationResponseCase, Order> informationResponseCaseConverter) : base(informationResponseCaseConverter)
		{
		}

		public UpdateCaseResponseConverter() : this(new InformationResponseCaseConverter())
		{
		}

		public override Order ToDormelia(InformationManagementOrderResponse solnonixObject)
		{
			var order = base.ToDormelia(solnonixObject);
			// Set after the base call, so it overrides any code the base conversion assigned.
			order.Code = "UPC";
			return order;
		}
	}
}
