using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Protocols;

namespace CALRAZO.Protocols.Lorbetec_3_0.Entity
{
    /// <summary>
    ///     Creditor summary object.
    /// </summary>
    public class Summary : IBaseDataType
    {
        /// <summary>
        ///     Initializes the <see cref="Summary" /> class.
        /// </summary>
        static Summary()
        {
            // The summary uses positions 8 to 17, all kept as text as read from the file.
            var dictionary = new Dictionary<Expression<Func<Summary, object>>, int>();
            dictionary.Add(p => p.CreditorCount, 8);
            dictionary.Add(p => p.ObligationCount, 9);
            dictionary.Add(p => p.TotalArrears, 10);
            dictionary.Add(p => p.PaidObligationCreditorCount, 11);
            dictionary.Add(p => p.PaidObligationCount, 12);
            dictionary.Add(p => p.AveragePaidDebt, 13);
            dictionary.Add(p => p.AveragePaymentTimeInDays, 14);
            dictionary.Add(p => p.SumPaidDebt, 15);
            dictionary.Add(p => p.MaxOverdueDays, 16);
            dictionary.Add(p => p.DocumentInformationCount, 17);
            // Set once at type initialization; each position maps to exactly one property.
            ColumnToPropertyMap = dictionary;
        }

        /// <summary>
        /// </summary>
        /// <returns> </returns>
        public static Dictionary<Expression<Func<Summary, object>>, int> ColumnToPropertyMap { get; private set; }

        /// <summary>
        ///     Creditor count: liczba wszystkich nazw wierzycieli w pliku
        ///     <br /> Wielkość po stronie CALRAZO powinna wynosić 1.
        ///     <para />
        ///     Pozycja: 8 <see cref="CreditorCount" />
        ///     <para />
        /// </summary>
        public string CreditorCount { get; set; }

        /// <summary>
        ///     Obligation count: liczba zobowiązań obecnych w pliku
        ///     <br /> Uwaga: wielkość ta powinna dotyczyć zobowiązań obecnych w pliku.
        ///     <br /> Oznacza to, że wielkość ta nie powinna dotyczyć faktury za ewentualne wykonanie usługi informacyjnej.
        ///     <para />
        ///     Pozycja: 9 <see cref="ObligationCount" />
        ///     <para />
        /// </summary>
        public string ObligationCount { get; set; }

        /// <summary>
        ///     Liczona jako suma wszystkich niespłaconych zobowiązań, których termin płatności upłynał.
        ///     <br /> W przypadku braku zaległości, w polu powinna być wstawiona 0.
        ///     <br /> W przypadku zaległości należy podać wartość zaległości w PLN
        ///     <para />
        ///     Pozycja: 10 <see cref="TotalArrears" />
        ///     <para />
        /// </summary>
        public string TotalArrears { get; set; }

        /// <summary>
        ///     Paid obligation creditor count:liczba różnych wierzycieli obecnych w pliku dla których istnieją spłacone
        ///     zobowiązania.
        ///     <br /> Pole wypełnione w przypadku spłaconych zobowiązań front.
        ///     <para />
        ///     Pozycja: 11 <see cref="PaidObligationCreditorCount" />
        ///     <para />
        /// </summary>
        public string PaidObligationCreditorCount { get; set; }

        /// <summary>
        ///     Paid obligation count: liczba spłaconych zobowiązań obecnych w pliku.
        ///     <br /> Pole wypełnione w przypadku spłaconych zobowiązań front.
        ///     <para />
        ///     Pozycja: 12 <see cref="PaidObligationCount" />
        ///     <para />
        /// </summary>
        public string PaidObligationCount { get; set; }

        /// <summary>
        ///     Average paid debt: uśredniona wielkość spłaconego zobowiązania w PLN.
        ///     <br /> Pole wypełnione w przypadku spłaconych zobowiązań front.
        ///     <para />
        ///     Pozycja: 13 <see cref="AveragePaidDebt" />
        ///     <para />
        /// </summary>
        public string AveragePaidDebt { get; set; }

        /// <summary>
        ///     Average payment time in days: uśredniona liczba dni zwłoki z jakiej spłacono zobowiązania z okresu objętego
        ///     sprawozdaniem.
        ///     <br /> Liczona jako średnia arytmetyczna dla zobowiązań, w której jako wagi są wykorzystywane kwoty spłacanych
        ///     zobowiązań, a którym przypisana jest liczba dni zwłoki z jakiej spłacono zobowiązanie.
        ///     <br /> Pole wypełnione w przypadku spłaconych zobowiązań front.
        ///     <para />
        ///     Pozycja: 14 <see cref="AveragePaymentTimeInDays" />
        ///     <para />
        /// </summary>
        public string AveragePaymentTimeInDays { get; set; }

        /// <summary>
        ///     Suma wszystkich spłaconych zobowiązań w PLN ( z okresu objętego raportem)
        ///     <br /> Pole wypełnione w przypadku spłaconych zobowiązań front.
        ///     <para />
        ///     Pozycja: 15 <see cref="SumPaidDebt" />
        ///     <para />
        /// </summary>
        /// <value> The sum paid debt. </value>
        public string SumPaidDebt { get; set; }

        /// <summary>
        ///     Maximum overdue days: wielkość zaległości w przypadku najdłWiej zalegającego zobowiązania w chwili opracowania
        ///     sprawozdania
        ///     <br /> (w dniach)
        ///     <br /> Wartość 0 oznacza brak zaległości.
        ///     <para />
        ///     Pozycja: 16 <see cref="MaxOverdueDays" />
        ///     <para />
        /// </summary>
        public string MaxOverdueDays { get; set; }

        /// <summary>
        ///     Document information count: liczba zobowiązań, dla których uzupełniono wielkości takie jak: summaryDocument oraz
        ///     initialAmount.
        ///     <para />
        ///     Pozycja: 17 <see cref="DocumentInformationCount" />
        ///     <para />
        /// </summary>
        public string DocumentInformationCount { get; set; }

        /// <summary>
        /// Only positions 8 to 17 are read from the row array; all other positions are ignored.
        /// </summary>
        public void ParseLines(string[] columnValues)
        {
            EntityHelpers.SetProperties(this, ColumnToPropertyMap, columnValues);
        }

        /// <summary>
        /// Returns entries keyed by positions 8 to 17, produced from the same map used for parsing.
        /// </summary>
        public IDictionary<int, string> ToStringCollection()
        {
            return EntityHelpers.EntityToStringDictionary(ColumnToPropertyMap, this);
        }
    }
}
