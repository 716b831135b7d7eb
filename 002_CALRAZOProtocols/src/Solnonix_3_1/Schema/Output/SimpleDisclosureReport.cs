using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    /// <summary>
    /// Serializable class with no members, written as an empty element.
    /// </summary>
    [Serializable]
    public class SimpleDisclosureReport
    {
    }
}
