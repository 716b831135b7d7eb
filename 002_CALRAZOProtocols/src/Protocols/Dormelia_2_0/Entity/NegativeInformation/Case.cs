using System.Collections.Generic;

namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity.NegativeInformation
{
    /// <summary>
    /// A case as the registry holds it. OrderId is the id the client gave it, SystemId the one
    /// the registry gave it; NotSupportedData names what it holds that a Dormelia line can't.
    /// </summary>
    public class Case
    {
        public string OrderId { get; set; }

        public string SystemId { get; set; }

        public bool ShowProvider { get; set; }

        public Debtor Debtor { get; set; }

        public List<Obligation> Obligations { get; set; } = new List<Obligation>();

        public List<NotSupportedDataEnum> NotSupportedData { get; set; } = new List<NotSupportedDataEnum>();
    }
}
