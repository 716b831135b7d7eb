/*
 * Describes one representative with names, a role and an identity number. The role enum is always
 * written, and null strings are left out.
 */
using System;

namespace CALRAZO.Protocols.Norrilia_1_0.Schema.Common
{
    [Serializable]
    public class Representative
    {
        public string FirstName { get; set; }

        public string SecondName { get; set; }

        public string Surname { get; set; }

        public RepresentativeRoleEnum RepresentativeRole { get; set; }

        public ConsumerIdentityNumber ConsumerIdentityNumber { get; set; }
    }
}
