using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using CALRAZO.Protocols.Dorvitec_1_0.Entity;
using System.Collections.Generic;

namespace CALRAZO.Protocols.Dorvitec_1_0
{
    /// <summary>
    /// Builds one Solnonix 2.1 Input document from a sequence of Dorvitec obligations.
    /// </summary>
    public interface IDorvitecConverter
    {
        Input Convert(IEnumerable<Obligation> obligations);
    }
}
