namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    using System;

    using CALRAZO.Protocols.Helpers;
    using CALRAZO.Protocols.Kip_1_0.Entity;
    using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;
    using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
    using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;

    /// <summary>
    /// Klasa pozwalająca na mapowanie strukturalnego obiektu zawierającego dane wejściowe protokołu Kip na
    /// obiekt strukturalny z danymi dla wiadomości protokołu Solnonix i na odwrót dla polecenia: zawieszenie sprawy.
    /// </summary>
    public class SuspendCaseConverter : IConverter<InformationManagementOrder, InputOrder>
    {
        /// <summary>
        /// Konwersja z obiektu strukturalnego protokołu Kip na obiekt strukturalny protokołu Solnonix.
        /// </summary>
        /// <param name="kipObject">Obiekt strukturalny protokołu Kip</param>
        /// <returns>Obiekt strukturalny protokołu Solnonix.</returns>
        /// <exception cref="ArgumentNullException">Kiedy argument jest równy null.</exception>
        /// <exception cref="ArgumentException">Kiedy argument jest nieprawidłowy.</exception>
        public InformationManagementOrder ToEntity(InputOrder kipObject)
        {
            // A null order is rejected before anything else is read from it.
            if (kipObject == null)
            {
                throw new ArgumentNullException(nameof(kipObject));
            }

            // Only order code "03" is a suspension; any other code is refused here rather than
            // mapped to a different message.
            if (kipObject.Code != "03")
            {
                throw new ArgumentException(nameof(kipObject));
            }

            // The message id is the input line number, so a reply can be traced back to the line
            // that produced it.
            InformationManagementOrder result = new InformationManagementOrder
            {
                InformationManagementOrderType = InformationManagementOrderType.SuspendInformation,
                Id = kipObject.LineNumber.ToString(),
            };

            SuspendInformation suspendInformation = new SuspendInformation();
            result.Item = suspendInformation;
            // A start date equal to today's date is left unset, so DateFromSpecified stays false
            // and the field is omitted. The comparison uses local time, so a line read just after
            // midnight counts against the new day.
            if (kipObject.SuspendedFrom.ToDate() != DateTime.Now.Date)
            {
                suspendInformation.DateFrom = kipObject.SuspendedFrom.ToDate();
                suspendInformation.DateFromSpecified = true;
            }

            // The end date is always copied, with no check against the start date.
            suspendInformation.DateTo = kipObject.SuspendedTo.ToDate();
            suspendInformation.IdType = IdTypeEnum.UserId;

            // The consumer object is not read any further. The cast only confirms that the subject
            // data really is consumer data and not just labelled "01".
            var consumer = kipObject.SubjectTypeObject as ConsumerDataType;
            if (kipObject.SubjectType != "01" || consumer == null)
            {
                throw new NotSupportedException("Only consumer is supported.");
            }

            // The case is addressed by the client's own id, which is why IdType is set to UserId
            // above.
            suspendInformation.Id = kipObject.Id;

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
            // Only the input direction exists for this order.
            throw new NotSupportedException();
        }
    }
}
