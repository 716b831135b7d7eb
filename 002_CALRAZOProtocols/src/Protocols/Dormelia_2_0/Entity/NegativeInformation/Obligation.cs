using System;
using System.Collections.Generic;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;

namespace CALRAZO.Protocols.Protocols.Dormelia_2_0.Entity.NegativeInformation
{
    /// <summary>
    /// An obligation of a case. IDProperty is the id the client gave it, SystemId the one the
    /// registry gave it; a date not given is the default date.
    /// </summary>
    public class Obligation
    {
        public string IDProperty { get; set; }

        public string SystemId { get; set; }

        public string Title { get; set; }

        public string Type { get; set; }

        public MoneyType Debt { get; set; }

        public MoneyType Arrears { get; set; }

        public DateTime PaymentDate { get; set; }

        public DateTime CallSent { get; set; }

        public DateTime SuspendedTo { get; set; }

        public string Objections { get; set; }

        public string Proceedings { get; set; }

        public List<NotSupportedDataEnum> NotSupportedData { get; set; } = new List<NotSupportedDataEnum>();
    }
}
