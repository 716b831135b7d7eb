using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Input;
using CALRAZO.Protocols.Dormelia_3_0.Entity;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class AddCaseConverter : IConverter<InformationManagementOrder, Order>
    {
        /// <summary>
        /// The five converters handle the debtor, the three obligation groups and the notification.
        /// Each is required, as the constructor's null checks enforce.
        /// </summary>
        private readonly IConverter<Consumer, ConsumerDataType> _consumerConverter;
        private readonly IConverter<AddObligation[], Order[]> _obligationsConverter;
        private readonly IConverter<AddExecutiveObligation[], Order[]> _executiveObligationsConverter;
        private readonly IConverter<AddAlimonyObligation[], Order[]> _alimonyObligationsConverter;
        private readonly IConverter<NotifyDebtor, Order> _notifyDebtorConverter;

        public AddCaseConverter(
            IConverter<Consumer, ConsumerDataType> consumerConverter,
            IConverter<AddObligation[], Order[]> obligationsConverter,
            IConverter<AddExecutiveObligation[], Order[]> executiveObligationsConverter,
            IConverter<AddAlimonyObligation[], Order[]> alimonyObligationsConverter,
            IConverter<NotifyDebtor, Order> notifyDebtorConverter)
        {
            _consumerConverter = consumerConverter ?? throw new ArgumentNullException(nameof(consumerConverter));
            _obligationsConverter = obligationsConverter ?? throw new ArgumentNullException(nameof(obligationsConverter));
            _executiveObligationsConverter = executiveObligationsConverter ?? throw new ArgumentNullException(nameof(executiveObligationsConverter));
            _alimonyObligationsConverter = alimonyObligationsConverter ?? throw new ArgumentNullException(nameof(alimonyObligationsConverter));
            _notifyDebtorConverter = notifyDebtorConverter ?? throw new ArgumentNullException(nameof(notifyDebtorConverter));
        }

        public AddCaseConverter() : this(
            new ConsumerConverter(),
            new AddObligationCollectionConverter(),
            new AddExecutiveObligationCollectionConverter(),
            new AddAlimonyObligationCollectionConverter(),
            new NotifyDebtorConverter())
        { }


        public InformationManagementOrder ToSolnonix(Order dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                throw new ArgumentNullException(nameof(dormeliaObject));
            }

            // Only orders coded "ADC" are converted; any other code throws before anything is
            // built.
            if (dormeliaObject.Code != "ADC")
            {
                throw new ArgumentException(nameof(dormeliaObject));
            }

            InformationManagementOrder informationMessage = new InformationManagementOrder
            {
                InformationManagementOrderType = InformationManagementOrderType.AddInformation
            };

            AddInformation information = new AddInformation();
            informationMessage.Item = information;
            informationMessage.Id = dormeliaObject.LineNumber.ToString();

            AddCase addCase = new AddCase();
            information.Item = addCase;

            information.VerifyResult = dormeliaObject.Extensions != null && dormeliaObject.Extensions.Contains("V");
            information.UserId = dormeliaObject.Id;

            addCase.Debtor = new Debtor();
            // Only consumer debtors ("CM") are supported; any other DataType throws before
            // obligations are looked at.
            if (dormeliaObject.DataType == "CM") 
            {
                Consumer consumer = _consumerConverter.ToSolnonix(dormeliaObject.DataTypeObject as ConsumerDataType);
                addCase.Debtor.Item = consumer;
            }
            else
            {
                throw new NotSupportedException("Only consumer is supported");
            }

            // Alimony takes precedence. If at least one "OBL"/"AL" suborder converts, Items holds
            // only the alimony group, and any "ST" or "EX" suborders on the same order are left
            // out. With no alimony suborders, the collection converter returns null and the else
            // branch runs.
            var alimonyObligations = _alimonyObligationsConverter.ToSolnonix(dormeliaObject.SubOrders.Where(o => o.Code == "OBL" && o.DataType == "AL").ToArray());
            if(alimonyObligations != null && alimonyObligations.Length > 0)
            {
                addCase.Items = new object[] 
                { 
                    new AddCaseAlimonyObligations
                    {
                        AlimonyObligation = alimonyObligations
                    } 
                };
            }
            else
            {
                // Standard and executive groups are each added only when non-empty. Items can
                // therefore be an empty array, a single group, or both groups, with standard
                // before executive.
                List<object> items = new List<object>();
                var obligations = _obligationsConverter.ToSolnonix(dormeliaObject.SubOrders.Where(o => o.Code == "OBL" && o.DataType == "ST").ToArray());
                if(obligations != null && obligations.Length > 0)
                {
                    items.Add(new AddCaseObligations() { Obligation = obligations });
                }

                var executiveObligations = _executiveObligationsConverter.ToSolnonix(dormeliaObject.SubOrders.Where(o => o.Code == "OBL" && o.DataType == "EX").ToArray());
                if(executiveObligations != null && executiveObligations.Length > 0)
                {
                    items.Add(new AddCaseExecutiveObligations() { ExecutiveObligation = executiveObligations });
                }

                addCase.Items = items.ToArray();
            }

            // FirstOrDefault passes null to the notify converter when there is no "NTC" suborder.
            // When there are several, only the first is used.
            addCase.Notify = _notifyDebtorConverter.ToSolnonix(dormeliaObject.SubOrders.FirstOrDefault(o => o.Code == "NTC"));

            information.Item = addCase;

            return informationMessage;
        }

        public Order ToDormelia(InformationManagementOrder solnonixObject)
        {
            if (solnonixObject == null)
            {
                throw new ArgumentNullException(nameof(solnonixObject));
            }

            // The Item must be AddInformation wrapping an AddCase; any other shape throws
            // NotSupportedException naming the actual type.
            if (!(solnonixObject.Item is AddInformation))
            {
                throw new NotSupportedException($"{nameof(InformationManagementOrder)} type {solnonixObject.Item.GetType().Name} is not supported. Item should be {nameof(AddInformation)} type");
            }

            AddInformation addInformation = solnonixObject.Item as AddInformation;

            if (!(addInformation.Item is AddCase))
            {
                throw new NotSupportedException($"{nameof(AddInformation)} type {addInformation.Item.GetType().Name} is not supported. Item should be {nameof(AddCase)} type");
            }

            // Only header fields come back; debtor and obligations are not mapped into suborders.
            // Suspension dates are formatted as yyyy-MM-dd only when their Specified flag is set,
            // otherwise they are null.
            return new Order
            {
                Code = "ADC",
                Extensions = addInformation.VerifyResult ? "V" : string.Empty,
                SuspendedFrom = addInformation.SuspendedFromSpecified ? addInformation.SuspendedFrom.ToString("yyyy-MM-dd") : null,
                SuspendedTo = addInformation.SuspendedToSpecified ? addInformation.SuspendedTo.ToString("yyyy-MM-dd") : null
            };
        }
    }
}
