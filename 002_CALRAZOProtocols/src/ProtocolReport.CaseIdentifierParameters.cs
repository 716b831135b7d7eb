/*
 * Adds to the serializable report a list of case identifier parameters as string pairs; a list
 * keeps order and allows repeated keys.
 */
using System;
using System.Collections.Generic;

namespace CALRAZO.Protocols
{
    [Serializable]
    public partial class ProtocolReport
    {
        public List<KeyValuePair<string, string>> CaseIdentifierParameters { get; set; }
    }
}
