/*
 * Lists the obligation title codes as two-digit string constants and gathers every one of them
 * into Codes in the static constructor, in declaration order.
 */
using System.Collections.Generic;

namespace CALRAZO.Protocols.Kip_1_0.Entity
{
    public static class ObligationTitleCode
    {
        public const string SalesContract = "01";

        public const string InstallmentSalesContract = "02";

        public const string ServiceAgreement = "03";

        public const string TelecomunicationServiceAgreement = "04";

        public const string TvServiceAgreement = "05";

        public const string OtherServiceAgreement = "06";

        /// <summary>
        /// The numbering jumps from 06 to 08; there is no 07 constant, so "07" is not in Codes.
        /// </summary>
        public const string InsuranceContract = "08";

        public const string LeaseAgreement = "09";

        public const string FactoringAgreement = "10";

        public const string ForfaitingContract = "11";

        public const string RentContract = "12";

        public const string LoanAgreement = "13";

        public const string CreditAgreement = "14";

        public const string SuretyAgreement = "15";

        public const string BankAccountAgreement = "16";

        public const string Alimony = "17";

        public const string Other = "99";

        static ObligationTitleCode()
        {
            // Holds seventeen entries, one per constant; a new constant must also be added here,
            // or it won't appear in Codes.
            Codes = new[]
                        {
                            SalesContract,
                            InstallmentSalesContract,
                            ServiceAgreement,
                            TelecomunicationServiceAgreement,
                            TvServiceAgreement,
                            OtherServiceAgreement,
                            InsuranceContract,
                            LeaseAgreement,
                            FactoringAgreement,
                            ForfaitingContract,
                            RentContract,
                            LoanAgreement,
                            CreditAgreement,
                            SuretyAgreement,
                            BankAccountAgreement,
                            Alimony,
                            Other
                        };
        }

        /// <summary>
        /// The backing value is a fixed-size array, so calling Add or Remove through this list
        /// throws NotSupportedException.
        /// </summary>
        public static IList<string> Codes { get; private set; }
    }
}
