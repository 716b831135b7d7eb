/*
 * Builds a Solnonix AddInformation order from one KIP input order with operation code "01". The
 * consumer data goes through the consumer converter and becomes the case debtor. The obligation
 * converter receives the whole input order, so it can copy the order Id as well as the obligation
 * data. Only consumer subjects and obligation data are accepted; anything else throws, and
 * FromEntity is not supported.
 */
using System;
using CALRAZO.Protocols.Kip_1_0.Entity;
using CALRAZO.Protocols.Kip_1_0.Entity.DataTypes;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;

namespace CALRAZO.Protocols.Kip_1_0.Converters.Solnonix
{
    public class AddCaseConverter : IConverter<InformationManagementOrder, InputOrder>
    {
        private readonly IConverter<Consumer, ConsumerDataType> _consumerConverter;
        private readonly IConverter<AddObligation, InputOrder> _obligationConverter;

        public AddCaseConverter(
            IConverter<Consumer, ConsumerDataType> consumerConverter,
            IConverter<AddObligation, InputOrder> obligationConverter)
        {
            _consumerConverter = consumerConverter ?? throw new ArgumentNullException("consumerConverter");
            _obligationConverter = obligationConverter ?? throw new ArgumentNullException("obligationConverter");
        }

        /// <summary>
        /// Default wiring, used by InputConverter's parameterless constructor.
        /// </summary>
        public AddCaseConverter() : this(new ConsumerConverter(), new AddObligationConverter())
        {
        }

        public InformationManagementOrder ToEntity(InputOrder kipObject)
        {
            if (kipObject == null)
            {
                throw new ArgumentNullException("kipObject");
            }

            // Rejects an order meant for another converter; RemoveCaseConverter does the same
            // check but throws NotSupportedException instead.
            if (kipObject.Code != "01")
            {
                throw new ArgumentException("kipObject");
            }

            var informationManagementOrder = new InformationManagementOrder
            {
                InformationManagementOrderType = InformationManagementOrderType.AddInformation
            };
            var addInformation = new AddInformation();
            informationManagementOrder.Item = addInformation;
            informationManagementOrder.Id = kipObject.LineNumber.ToString();

            // Debtor starts empty and is filled below; ShowProvider is true only for code "02",
            // and any other value, null included, gives false.
            var addCase = new AddCase
            {
                Debtor = new Debtor(),
                ShowProvider = kipObject.ShowProvider == "02"
            };
            addInformation.Item = addCase;

            if (kipObject.SubjectType == "01")
            {
                // If SubjectTypeObject is not a ConsumerDataType this is null, and the default
                // ConsumerConverter then throws ArgumentNullException.
                var consumerData = kipObject.SubjectTypeObject as ConsumerDataType;
                var consumer = _consumerConverter.ToEntity(consumerData);

                addInformation.UserId = kipObject.Id;
                addCase.Debtor.Item = consumer;
            }
            else
            {
                throw new NotSupportedException("Only consumer is supported");
            }

            // Checked here because the obligation converter reads DataTypeObject itself and would
            // otherwise receive null.
            var obligationDataType = kipObject.DataTypeObject as ObligationDataType;
            if (obligationDataType != null)
            {
                var caseObligations = new AddCaseObligations
                {
                    Obligation = new[] { _obligationConverter.ToEntity(kipObject) }
                };

                addCase.Items = new object[] { caseObligations };
            }
            else
            {
                throw new NotSupportedException("Specified obligation type is not supported");
            }

            addInformation.Item = addCase;

            return informationManagementOrder;
        }

        public InputOrder FromEntity(InformationManagementOrder entityObject)
        {
            throw new NotSupportedException();
        }
    }
}
