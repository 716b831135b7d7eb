using CALRAZO.Protocols.Protocols;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    /// <summary>
    /// </summary>
    public class SubjectBase
    {
        /// <summary>
        ///     Subject type.
        ///     <para />
        ///     Enumeracja: <see cref="SubjectType" />
        ///     <para />
        /// </summary>
        /// <value> The type of the subject. </value>
        public string SubjectType { get; set; }

        /// <summary>
        /// Subject, Provider and Requester use these names, but each class maps them to different
        /// positions in its own static map.
        /// </summary>
        public string FirstName { get; set; }

        public string SecondName { get; set; }

        /// <summary>
        /// Every value is kept as the raw column text; no parsing or length check happens here.
        /// </summary>
        public string Surname { get; set; }

        /// <summary>
        ///     Nazwa firmy.
        ///     <para />
        ///     Pole tekstowe max 256 znaków
        ///     <para />
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        ///     Identity number.
        ///     <para />
        ///     Pole tekstowe max 20 znaków
        ///     <para />
        /// </summary>
        public string IdentityNumber { get; set; }

        /// <summary>
        ///     Identity number type.
        ///     <para />
        ///     Enumeracja: <see cref="IdentityNumberType" />
        ///     <para />
        /// </summary>
        public string IdentityNumberType { get; set; }

        /// <summary>
        ///     Numer identyfikacji nieodwracalnej
        ///     <para />
        ///     Pole tekstowe max 20 znaków
        ///     <para />
        /// </summary>
        public string NonConsumerIdentityNumber { get; set; }

        /// <summary>
        ///     Typ numeru identyfikacji nieodwracalnej
        ///     <para />
        ///     Enumeracja: <see cref="NonConsumerIdentityNumberType" />
        ///     <para />
        /// </summary>
        public string NonConsumerIdentityNumberType { get; set; }

        /// <summary>
        ///     SELVIMEX.
        ///     <para />
        ///     Pole tekstowe max 20 znaków
        ///     <para />
        /// </summary>
        public string Selvimex { get; set; }

        /// <summary>
        ///     Registration number.
        ///     <para />
        ///     Pole tekstowe max 20 znaków
        ///     <para />
        /// </summary>
        public string RegistrationNumber { get; set; }

        /// <summary>
        ///     Registy name.
        ///     <para />
        ///     Pole tekstowe max 15 znaków
        ///     <para />
        /// </summary>
        public string RegistryName { get; set; }

        /// <summary>
        ///     REGON.
        ///     <para />
        ///     Pole tekstowe max 20 znaków
        ///     <para />
        /// </summary>
        /// <value> The regon. </value>
        public string Regon { get; set; }
    }
}
