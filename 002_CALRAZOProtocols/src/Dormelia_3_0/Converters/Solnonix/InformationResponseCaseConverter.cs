/*
 * Wraps the shared ResponseCaseBaseConverter for information response cases and passes both
 * directions through to it. The outbound result is the only one it changes: every case sent to
 * Solnonix has its debtor-notification flag cleared. The wrapped converter can be injected, and
 * the parameterless constructor builds a new one.
 */
using System;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Output;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class InformationResponseCaseConverter : IConverter<InformationResponseCase, Entity.Order>
    {
        private readonly ResponseCaseBaseConverter<InformationResponseCase> _responseCaseConverter;

        public InformationResponseCaseConverter(ResponseCaseBaseConverter<InformationResponseCase> responseCaseConverter)
        {
            this._responseCaseConverter = responseCaseConverter ?? throw new ArgumentNullException(nameof(responseCaseConverter));
        }

        public InformationResponseCaseConverter() : this(new ResponseCaseBaseConverter<InformationResponseCase>())
        {
        }

        public InformationResponseCase ToSolnonix(Entity.Order dormeliaObject)
        {
            var result = this._responseCaseConverter.ToSolnonix(dormeliaObject);
            // Set after the base conversion, so it overrides whatever value the base converter
            // produced.
            result.NotifyDebtor = false;
            return result;

        }

        public Entity.Order ToDormelia(InformationResponseCase solnonixObject)
        {
            return this._responseCaseConverter.ToDormelia(solnonixObject);
        }
    }
}
