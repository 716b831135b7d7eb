/*
 * Holds one search order and converts it between three shapes: a CSV row, a Solnonix 2.1 search
 * request and a Solnonix 2.1 search response. Parse(string[]) validates a row that has already
 * lost its leading StartColumn fields and keeps only the identifier, the type and the two
 * authorization dates. Parse(SearchResponseType) rebuilds the same data from a response and adds
 * the summary counts and the total arrears. GetSolnonixSearchOrder turns an order into a request,
 * and FillCSVValues writes an order back into a row at ColumnsEnum offsets. DateTime.MinValue
 * marks an absent date throughout, which becomes an empty cell or an unspecified XML element.
 */
using System;
using System.Data;
using System.Globalization;

namespace CALRAZO.Protocols.Lorbetec_1_0
{
    public class SearchOrder
    {
        /// <summary>
        /// The counts and total arrears are set only by the full constructor, which
        /// Parse(SearchResponseType) uses; orders parsed from CSV keep zero.
        /// </summary>
        private readonly int _creditorCount;
        private readonly int _debtorCount;
        private readonly string _id;
        private readonly InformationTypeEnum _idType;
        private readonly int _informationCount;
        private readonly int _obligationCount;
        private readonly decimal _totalArrears;
        private DateTime _actAuthorizationDate;
        private DateTime _authorizationDate;
        private string _error;

        public SearchOrder(string id, InformationTypeEnum idType, DateTime authorizationDate, DateTime actAuthorizationDate, int informationCount, int obligationCount, int creditorCount, int debtorCount, decimal totalArrears) : this(id, idType, authorizationDate)
        {
            this._actAuthorizationDate = actAuthorizationDate;
            this._creditorCount = creditorCount;
            this._debtorCount = debtorCount;
            this._informationCount = informationCount;
            this._obligationCount = obligationCount;
            this._totalArrears = totalArrears;
        }

        public SearchOrder(string id, InformationTypeEnum idType, DateTime authorizationDate, DateTime actAuthorizationDate) : this(id, idType, authorizationDate)
        {
            this._actAuthorizationDate = actAuthorizationDate;
        }

        public SearchOrder(string id, InformationTypeEnum idType, DateTime authorizationDate)
        {
            this._id = id;
            this._idType = idType;
            this._authorizationDate = authorizationDate;
        }

        /// <summary>
        /// Builds an order that carries only an error message: id is null, the type keeps its
        /// default value and both dates are MinValue.
        /// </summary>
        public SearchOrder(string error)
        {
            this._error = error;
        }

        public int InformationCount
        {
            get
            {
                return this._informationCount;
            }
        }

        public int ObligationCount
        {
            get
            {
                return this._obligationCount;
            }
        }
        
        public int CreditorCount
        {
            get
            {
                return this._creditorCount;
            }
        }

        public int DebtorCount
        {
            get
            {
                return this._debtorCount;
            }
        }
    
        public decimal TotalArrears
        {
            get
            {
                return this._totalArrears;
            }
        }

        public string Id
        {
            get
            {
                return this._id;
            }
        }

        public InformationTypeEnum IdType
        {
            get
            {
                return this._idType;
            }
        }

        public DateTime ActAuthorizationDate
        {
            get
            {
                return this._actAuthorizationDate;
            }
        }

        public DateTime AuthorizationDate
        {
            get
            {
                return this._authorizationDate;
            }
        }
        
        public void FillCSVValues(string[] result, int startColumn)
        {
            // result must hold the StartColumn leading slots plus all ColumnCount columns; only
            // data slots are written, and the leading slots are left as they are.
            if (result.Length < Protocol.ColumnCount + startColumn)
            {
                throw new System.ArgumentException("Zbyt mała ilość kolumn");
            }

            // The first data slot is always set to "SCH", whatever the order's type.
            result[startColumn] = "SCH";
            result[startColumn + (int)ColumnsEnum.INFORMATION_TYPE] = this._idType.ToString();
            // Only one identifier column is filled, NIP for LP or PESEL for CM; for ME both are
            // left as they were.
            switch (this._idType)
            {
                case InformationTypeEnum.LP:
                    result[startColumn + (int)ColumnsEnum.NIP] = this._id;
                    break;
                case InformationTypeEnum.CM:
                    result[startColumn + (int)ColumnsEnum.PESEL] = this._id;
                    break;
            }

            // MinValue becomes an empty cell, and any other date is written as yyyy-MM-dd, the
            // layout Parse(string[]) expects.
            result[startColumn + (int)ColumnsEnum.AUTHORIZATION_DATE] = this._authorizationDate == DateTime.MinValue ? string.Empty : this._authorizationDate.ToString(Protocol.DateFormat);
            result[startColumn + (int)ColumnsEnum.ACTAUTHORIZATION_DATE] = this._actAuthorizationDate == DateTime.MinValue ? string.Empty : this._actAuthorizationDate.ToString(Protocol.DateFormat);
            result[startColumn + (int)ColumnsEnum.INFORMATION_COUNT] = this._informationCount.ToString();
            result[startColumn + (int)ColumnsEnum.OBLIGATION_COUNT] = this._obligationCount.ToString();
            result[startColumn + (int)ColumnsEnum.CREDITOR_COUNT] = this._creditorCount.ToString();
            result[startColumn + (int)ColumnsEnum.DEBTOR_COUNT] = this._debtorCount.ToString();
            // decimal.ToString uses the current culture, so the decimal separator of TotalArrears
            // follows the machine's settings.
            result[startColumn + (int)ColumnsEnum.TOTAL_ARREARS] = this._totalArrears.ToString();
        }

        public  Solnonix_2_1.Schema.Input.SearchOrderType GetSolnonixSearchOrder()
        {
            // Each call draws a new GUID for OrderID. A type that no case below matches leaves
            // Item null.
            var result = new Solnonix_2_1.Schema.Input.SearchOrderType();
            switch (this._idType)
            {
                case InformationTypeEnum.LP:
                    // ActAuthorizationDateSpecified is false for MinValue, so XmlSerializer omits
                    // the element instead of writing the minimum date.
                    Solnonix_2_1.Schema.Input.SearchLegalPersonType legal = new Solnonix_2_1.Schema.Input.SearchLegalPersonType
                    {
                        OrderID = Guid.NewGuid().ToString(),
                        Nip = this._id,
                        ActAuthorizationDate = this._actAuthorizationDate,
                        ActAuthorizationDateSpecified = this._actAuthorizationDate != DateTime.MinValue,
                    };
                    result.Item = legal;
                    break;
                case InformationTypeEnum.CM:
                    // A CM request is the only kind that sends the Pesel and both authorization
                    // dates.
                    Solnonix_2_1.Schema.Input.SearchConsumerType consumer = new Solnonix_2_1.Schema.Input.SearchConsumerType
                    {
                        OrderID = Guid.NewGuid().ToString(),
                        Pesel = this._id,
                        ActAuthorizationDate = this._actAuthorizationDate,
                        ActAuthorizationDateSpecified = this._actAuthorizationDate != DateTime.MinValue,
                        AuthorizationDate = this._authorizationDate,
                    };
                    result.Item = consumer;
                    break;
                case InformationTypeEnum.ME:
                    Solnonix_2_1.Schema.Input.SearchMeType me = new Solnonix_2_1.Schema.Input.SearchMeType
                    {
                        OrderID = Guid.NewGuid().ToString()
                    };
                    result.Item = me;
                    break;
            }

            return result;
        }

        public static SearchOrder Parse(Solnonix_2_1.Schema.Output.SearchResponseType response)
        {
            InformationTypeEnum type = InformationTypeEnum.LP;
            string id = string.Empty;
            DateTime authorizationDate = DateTime.MinValue;
            Solnonix_2_1.Schema.Output.DisclosureReportResponseType responseItem = response.Item as Solnonix_2_1.Schema.Output.DisclosureReportResponseType;
            // responseItem is dereferenced unchecked, so response.Item must be a disclosure report
            // response. A FailType item gives an error-only order with no counts.
            if (responseItem.Item is Solnonix_2_1.Schema.Output.FailType)
            {
                return new SearchOrder((responseItem.Item as Solnonix_2_1.Schema.Output.FailType).ErrorMessage);
            }

            Solnonix_2_1.Schema.Output.DisclosureReportType item = responseItem.Item as Solnonix_2_1.Schema.Output.DisclosureReportType;
            // The choice element name decides the type, not the report's content. A consumer
            // search reads Pesel and the optional authorization date. Legal-person and SearchMe
            // searches both read Nip.
            switch (response.ItemElementName)
            {
                case Solnonix_2_1.Schema.Output.SearchOrderChoiceType.SearchConsumer:
                    id = item.SearchCriterion.Pesel;
                    authorizationDate = item.SearchCriterion.AuthorizationDateSpecified ? 
                                        item.SearchCriterion.AuthorizationDate : DateTime.MinValue;
                    type = InformationTypeEnum.CM;
                    break;
                case Solnonix_2_1.Schema.Output.SearchOrderChoiceType.SearchLegalPerson:
                    id = item.SearchCriterion.Nip;
                    type = InformationTypeEnum.LP;
                    break;
                case Solnonix_2_1.Schema.Output.SearchOrderChoiceType.SearchMe:
                    id = item.SearchCriterion.Nip;
                    type = InformationTypeEnum.ME;
                    break;
                default:
                    throw new NotImplementedException(string.Format("Nieobsługiwany typ: {0}", response.ItemElementName));
            }

            // This date is read for every type; an unspecified element becomes MinValue.
            DateTime actAuthorizationDate = item.SearchCriterion.ActAuthorizationDateSpecified ? 
                                            item.SearchCriterion.ActAuthorizationDate : DateTime.MinValue;

            // Unlike the CSV path, this fills the summary counts and the arrears amount from the
            // report, and FillCSVValues later writes them out.
            return new SearchOrder(
                id,
                type,
                authorizationDate,
                actAuthorizationDate,
                item.Summary.InformationCount,
                item.Summary.ObligationCount,
                item.Summary.CreditorsCount,
                item.Summary.DebtorsCount,
                item.Summary.TotalArrears.Amount);
        }

        public static SearchOrder Parse(string[] values)
        {
            // Four fields are needed before any column lookup; with fewer, a DataException is
            // thrown, which ValidateInputLorbetec records as an Error.
            if (values.Length < 4)
            {
                throw new DataException("Minimalna wymagana ilość kolumn to 4!");
            }

            try
            {
                // The operation type is parsed only to reject unknown values; the parsed result is
                // not kept.
                Enum.Parse(typeof(LorbetecOperationsEnum), values[(int)ColumnsEnum.OPERATION_TYPE]);
            }
            catch (Exception e)
            {
                // Only argument and cast failures become DataException; any other exception is
                // rethrown unchanged.
                if (e is ArgumentException || e is InvalidCastException)
                {
                    throw new DataException("Błędny rodzaj operacji (INFORMATION_TYPE)");
                }

                throw;
            }

            InformationTypeEnum type = InformationTypeEnum.LP;
            try 
            {
                type = (InformationTypeEnum)Enum.Parse(typeof(InformationTypeEnum), values[(int)ColumnsEnum.INFORMATION_TYPE]);
            }
            catch (Exception e)
            {
                if (e is ArgumentException || e is InvalidCastException)
                {
                    throw new DataException("Błędny rodzaj operacji (INFORMATION_TYPE)");
                }

                throw;
            }

            string id = string.Empty;
            // ME takes no identifier, so id stays empty and passes the check below.
            switch (type)
            {
                case InformationTypeEnum.LP:
                    id = values[(int)ColumnsEnum.NIP];
                    break;
                case InformationTypeEnum.CM:
                    id = values[(int)ColumnsEnum.PESEL];
                    break;
            }

            if (type == InformationTypeEnum.CM || type == InformationTypeEnum.LP)
            {
                if (string.IsNullOrEmpty(id))
                {
                    // This is a plain Exception rather than DataException, so the caller reports a
                    // missing identifier as a Warning.
                    throw new Exception("Brak danych identyfikacyjnych NIP lub PESEL");
                }
            }

            DateTime authorizationDate = DateTime.MinValue;
            if (type == InformationTypeEnum.CM)
            {
                // Only CM needs the authorization date, and it needs at least five fields.
                if (values.Length < 5 || string.IsNullOrEmpty(values[(int)ColumnsEnum.AUTHORIZATION_DATE]))
                {
                    throw new Exception("Brak daty upoważnienia do wyszukiwania danych konsumenta");
                }

                // ParseExact with yyyy-MM-dd throws FormatException on any other layout, and the
                // caller also reports that as a Warning.
                DateTime authorization = DateTime.ParseExact(values[(int)ColumnsEnum.AUTHORIZATION_DATE], Protocol.DateFormat, CultureInfo.CurrentCulture.DateTimeFormat);
                // Age is measured from today at midnight. A date 30 days back gives 30 and passes,
                // 31 days back is rejected, and a future date gives a negative value and passes.
                if ((DateTime.Today - authorization).TotalDays > 30)
                {
                    throw new Exception("Upoważnienie od klienta jest nieaktualne (>30 dni)");
                }

                authorizationDate = authorization;
            }

            DateTime actAuthorizationDate = DateTime.MinValue;
            // The act authorization date is optional for every type. It needs at least six fields
            // and obeys the same 30-day limit when present.
            if (values.Length >= 6 && !string.IsNullOrEmpty(values[(int)ColumnsEnum.ACTAUTHORIZATION_DATE]))
            {
                DateTime authorization = DateTime.ParseExact(values[(int)ColumnsEnum.ACTAUTHORIZATION_DATE], Protocol.DateFormat, CultureInfo.CurrentCulture.DateTimeFormat);
                if ((DateTime.Today - authorization).TotalDays > 30)
                {
                    throw new Exception("Upoważnienie do wyszukiwania danych sprzed wejscia w zycie ustawy jest nieaktualne");
                }

                actAuthorizationDate = authorization;
            }

            // The counts stay zero on this path; only a Solnonix response supplies them.
            return new SearchOrder(id, type, authorizationDate, actAuthorizationDate);
        }
    }
}
