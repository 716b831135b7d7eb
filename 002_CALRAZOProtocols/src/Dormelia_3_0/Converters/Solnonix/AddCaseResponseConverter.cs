/*
 * Converts an add-case information response into a Dormelia order. It runs the shared
 * InformationResponseConverter mapping and then stamps Code "ADC", so the response carries the
 * same code as the request built by AddCaseConverter.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;
using CALRAZO.Protocols.Dormelia_3_0.Entity;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class AddCaseResponseConverter : InformationResponseConverter
    {
        public AddCaseResponseConverter(IConverter<InformationResponseCase, Order> informationResponseCaseConverter) : base(informationResponseCaseConverter)
        {
        }

        public AddCaseResponseConverter() : this(new InformationResponseCaseConverter())
        {
        }

        public override Order ToDormelia(InformationManagementOrderResponse solnonixObject)
        {
            Order dormeliaObject = base.ToDormelia(solnonixObject);
            // Set after the base mapping, so it replaces any code the base assigned.
            dormeliaObject.Code = "ADC";

            return dormeliaObject;
        }
    }
}
