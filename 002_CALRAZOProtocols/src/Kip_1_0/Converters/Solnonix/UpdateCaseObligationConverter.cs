namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    using System;

    using CALRAZO.Protocols.Kip_1_0.Entity;
    using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;
    using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;

    /// <summary>
    /// Klasa pozwalająca na mapowanie strukturalnego obiektu zawierającego dane wejściowe protokołu Kip na
    /// obiekt strukturalny z danymi dla wiadomości protokołu Solnonix i na odwrót dla polecenia: modyfikacja sprawy.
    /// </summary>
    public class UpdateCaseObligationConverter : IConverter<UpdateObligation, InputOrder>
    {
        /// <summary>
        /// This converter wraps the shared obligation mapping and adds the case identification
        /// fields to its result.
        /// </summary>
        private readonly IConverter<UpdateObligation, ObligationDataType> _obligationConverter;

        /// <summary>
        /// Inicjalizuje nową instancję klasy <see cref="UpdateCaseObligationConverter"/>
        /// </summary>
        public UpdateCaseObligationConverter()
            : this(new ObligationConverter<UpdateObligation, ObligationDataType>())
        {
        }

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="obligationConverter">Konwerter zobowiązań.</param>
        public UpdateCaseObligationConverter(IConverter<UpdateObligation, ObligationDataType> obligationConverter)
        {
            _obligationConverter = obligationConverter ?? throw new ArgumentNullException(nameof(obligationConverter));
        }

        /// <summary>
        /// Konwersja z obiektu strukturalnego protokołu Kip na obiekt strukturalny protokołu Solnonix.
        /// </summary>
        /// <param name="kipObject">Obiekt strukturalny protokołu Kip.</param>
        /// <returns>Obiekt strukturalny protokołu Solnonix.</returns>
        public UpdateObligation ToEntity(InputOrder kipObject)
        {
            // The cast yields null for any other data type. Callers such as UpdateCaseConverter
            // check the data type before calling.
            UpdateObligation result = _obligationConverter.ToEntity(kipObject.DataTypeObject as ObligationDataType);

            // The obligation is addressed by the case's client id, in the same way as the case
            // itself.
            result.Id = kipObject.Id;
            result.IdType = IdTypeEnum.UserId;

            return result;
        }

        /// <summary>
        /// Konwersja w drugą stronę jest nie obsługiwana dla tego polecenia więc zwracany jest zawsze wyjątek.
        /// </summary>
        /// <param name="entityObject">Obiekt strukturalny protokołu Solnonix.</param>
        /// <returns>Obiekt strukturalny protokołu Kip.</returns>
        /// <exception cref="NotSupportedException">Zawsze kiedy jest wywołana.</exception>
        public InputOrder FromEntity(UpdateObligation entityObject)
        {
            // Only the input direction exists.
            throw new NotSupportedException();
        }
    }
}
