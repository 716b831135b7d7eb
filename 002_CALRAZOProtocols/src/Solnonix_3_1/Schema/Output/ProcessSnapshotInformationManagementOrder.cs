/*
 * Adds no members to OrderBase and carries only the inherited ones.
 */
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using System;

namespace CALRAZO.Protocols.Solnonix_3_1.Schema.Output
{
    [Serializable]
    public class ProcessSnapshotInformationManagementOrder : OrderBase
    {
    }
}
