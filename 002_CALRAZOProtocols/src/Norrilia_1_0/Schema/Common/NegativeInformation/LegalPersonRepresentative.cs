/*
 * Describes a company representative with names, a role and an identity number. The role enum is
 * always written, while null strings are left out.
 */
using CALRAZO.Protocols.Norrilia_1_0.Schema.Common;
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common.NegativeInformation
{
    [SerializableAttribute()]
    public class LegalPersonRepresentative
    {
        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Surname { get; set; }

        public RepresentativeRoleEnum RepresentativeRole { get; set; }

        public ConsumerIdentityNumber ConsumerIdentityNumber { get; set; }
    }
}
