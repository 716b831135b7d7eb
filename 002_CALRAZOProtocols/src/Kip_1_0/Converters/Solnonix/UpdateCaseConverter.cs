namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    using System;

    using CALRAZO.Protocols.Kip_1_0.Entity;
    using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;
    using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
    using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;

    /// <summary>
    /// Klasa pozwalająca na mapowanie strukturalnego obiektu zawierającego dane wejściowe protokołu Kip na
    /// obiekt strukturalny z danymi dla wiadomości protokołu Solnonix i na odwrót dla polecenia: modyfikacja sprawy.
    /// </summary>
    public class UpdateCaseConverter : IConverter<InformationManagementOrder, InputOrder>
    {
        private readonly IConverter<Consumer, ConsumerDataType> _consumerConverter;
        private readonly IConverter<UpdateObligation, InputOrder> _obligationConverter;

        /// <summary>
        /// Inicjalizuje nową instancję klasy <see cref="UpdateCaseConverter"/>.
        /// </summary>
        /// <param name="consumerConverter">Obiekt odpowiedzialny za konwersję danych konsumenta.</param>
        /// <param name="obligationsConverter">Obiekt odpowiedzialny za konwersję zobowiązania modyfikowanej sprawy.</param>
        /// <exception cref="ArgumentNullException">Kiedy konwerter konsumenta jest równy null.</exception>
        /// <exception cref="ArgumentNullException">Kiedy konwerter zamówienia jest równy null.</exception>
        public UpdateCaseConverter(IConverter<Consumer, ConsumerDataType> consumerConverter, IConverter<UpdateObligation, InputOrder> obligationsConverter)
        {
            // Both converters are required. A missing one fails here, at construction, rather than
            // on the first order.
            this._consumerConverter = consumerConverter ?? throw new ArgumentNullException(nameof(consumerConverter));
            this._obligationConverter = obligationsConverter ?? throw new ArgumentNullException(nameof(obligationsConverter));
        }
 
        /// <summary>
        /// Inicjalizuje nową instancję klasy <see cref="UpdateCaseConverter"/>
        /// </summary>
        public UpdateCaseConverter()
            : this(new ConsumerConverter(), new UpdateCaseObligationConverter())
        {
        }

        /// <summary>
        /// Konwersja z obiektu strukturalnego protokołu Kip na obiekt strukturalny protokołu Solnonix.
        /// </summary>
        /// <param name="kipObject">Obiekt strukturalny protokołu Kip.</param>
        /// <returns>Obiekt strukturalny protokołu Solnonix.</returns>
        /// <exception cref="ArgumentNullException">Kiedy argument jest równy null.</exception>
        /// <exception cref="ArgumentException">Kiedy argument jest nieprawidłowy.</exception>
        /// <exception cref="NotSupportedException">Kiedy dane nie są obsługiwane w ogóle lub są obsługiwane w protokole Kip inaczej niż w Solnonix.</exception>
        public InformationManagementOrder ToEntity(InputOrder kipObject)
        {
            // Unlike suspend and resume, this converter does not check the order code, so any
            // order passed in is treated as an update.
            if (kipObject == null)
            {
                throw new ArgumentNullException(nameof(kipObject));
            }

            InformationManagementOrder result = new InformationManagementOrder
            {
                InformationManagementOrderType = InformationManagementOrderType.UpdateInformation,
                Id = kipObject.LineNumber.ToString(),
            };

            UpdateInformation info = new UpdateInformation
            {
                IdType = IdTypeEnum.UserId,
            };
            result.Item = info;

            // The remove reason is always Paid. No input field sets it.
            UpdateCase updateCase = new UpdateCase
            {
                Debtor = new Debtor(),
                ObligationRemoveReason = RemoveReasonEnum.Paid,
            };
            info.Item = updateCase;

            // Only the value "02" turns ShowProvider on; any other value, including empty, sends
            // false. It is always marked as specified, so false is always transmitted and never
            // omitted.
            updateCase.ShowProvider = kipObject.ShowProvider == "02";
            updateCase.ShowProviderSpecified = true;

            if (kipObject.SubjectType == "01")
            {
                // Here the subject data is not null-checked after the cast. Consumer data that is
                // missing or of another type is passed on to the consumer converter as null.
                var consumer = kipObject.SubjectTypeObject as ConsumerDataType;
                Consumer consumerData = this._consumerConverter.ToEntity(consumer);
                // The case id is set only on this consumer path; every other subject type throws
                // before any id is assigned.
                info.Id = kipObject.Id;
                updateCase.Debtor.Item = consumerData;
            }
            else
            {
                throw new NotSupportedException("Only consumer is supported");
            }

            // Exactly one obligation group with one obligation is built per input line.
            if (kipObject.DataTypeObject is ObligationDataType)
            {
                UpdateCaseObligations updateCaseObligation = new UpdateCaseObligations();
                updateCase.Items = new UpdateCaseObligations[] { updateCaseObligation };

                // The obligation converter receives the whole order, not only the obligation data,
                // because it also needs the case id.
                updateCaseObligation.Obligation = new[] { this._obligationConverter.ToEntity(kipObject) };
            }
            else
            {
                throw new NotSupportedException("Specified obligation type is not supported");
            }

            return result;
        }

        /// <summary>
        /// Konwersja w drugą stronę jest nie obsługiwana dla tego polecenia więc zwracany jest zawsze wyjątek.
        /// </summary>
        /// <param name="entityObject">Obiekt strukturalny protokołu Solnonix.</param>
        /// <returns>Obiekt strukturalny protokołu Kip.</returns>
        /// <exception cref="NotSupportedException">Zawsze kiedy jest wywołana.</exception>
        public InputOrder FromEntity(InformationManagementOrder entityObject)
        {
            throw new NotSupportedException();
        }
    }
}
