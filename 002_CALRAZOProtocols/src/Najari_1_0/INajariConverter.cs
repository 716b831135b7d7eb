using CALRAZO.Protocols.Najari_1_0.Entity;
using SolnonixInput = CALRAZO.Protocols.Solnonix_2_1.Schema.Input.Input;
using System.Collections.Generic;

namespace CALRAZO.Protocols.Najari_1_0
{
    public interface INajariConverter
    {
        /// <summary>
        /// Returns a single Solnonix 2.1 Input built from all the given obligations.
        /// </summary>
        SolnonixInput Convert(IEnumerable<Obligation> obligations);
    }
}
