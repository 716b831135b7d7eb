namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    using System;

    using CALRAZO.Protocols.Kip_1_0.Entity;
    using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;
    using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
    using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;

    /// <summary>
    /// Klasa pozwalająca na mapowanie strukturalnego obiektu zawierającego dane wejściowe protokołu Kip na
    /// obiekt strukturalny z danymi dla wiadomości protokołu Solnonix i na odwrót dla polecenia: wycofanie zawieszenia sprawy.
    /// </summary>
    public class UnsuspendCaseConverter : IConverter<InformationManagementOrder, InputOrder>
    {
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
            // A null order is rejected before any of its fields are read.
            if (kipObject == null)
            {
                throw new ArgumentNullException(nameof(kipObject));
            }

            // Only order code "04" is a resumption; any other code is refused.
            if (kipObject.Code != "04")
            {
                throw new ArgumentException(nameof(kipObject));
            }

            // The message id is the input line number, so a reply can be matched to the line that
            // produced it.
            InformationManagementOrder result = new InformationManagementOrder
            {
                InformationManagementOrderType = InformationManagementOrderType.UnsuspendInformation,
                Id = kipObject.LineNumber.ToString(),
            };

            EntityManagementWithVerification info = new EntityManagementWithVerification();
            result.Item = info;
            info.InformationType = InformationTypeEnum.Case;
            info.IdType = IdTypeEnum.UserId;
            // A resumption is sent without a verification result, and the case is identified by
            // the client's id.
            info.VerifyResult = false;

            // The subject must be both declared as "01" and actually hold consumer data; either
            // mismatch throws.
            var consumer = kipObject.SubjectTypeObject as ConsumerDataType;
            if (kipObject.SubjectType != "01" || consumer == null)
            {
                throw new NotSupportedException("Only consumer is supported");
            }

            info.Id = kipObject.Id;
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
