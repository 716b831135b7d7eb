/*
 * Builds Solnonix order objects from a Dormelia 2.0 Order, one static method per order kind, each
 * stamping a new random GUID as OrderID. Case and obligation bodies come from the CaseInType and
 * CaseObligationsType converters, and the obligation forms always use the obligation at index 0.
 * Suspend and unsuspend check the obligation ID, and suspend also checks the end date, before
 * building anything; failures throw ArgumentException with messages from OrderErrors. Notification
 * blocks come from GenerateNotyfyDebtor, using the address chosen by AddressTypeConverter.
 */
using System;
using System.Linq;
using System.Reflection;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Input;
using CALRAZO.Protocols.Dormelia_2_0.Entity;
using CALRAZO.Protocols.Resource.Dormelia._2._0;


namespace CALRAZO.Protocols.Dormelia_2_0.Converters
{

    #region using

    #endregion

    /// <summary>
    ///     Konwerterter obiektu DORMELIA na obiekt SOLNONIX OrderBaseType
    /// </summary>
    internal class OrderBaseTypeConverter
    {
        /// <summary>
        /// Used only to log exceptions from GenerateNotyfyDebtor before they are rethrown.
        /// </summary>
        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static OrderBaseType AddCaseObligation(Order order)
        {
            var obligationType = new AddCaseObligationType
            {
                OrderID = Guid.NewGuid().ToString(),
                Case = new CaseIdType
                {
                    IDProperty = order.OrderId,
                }
            };

            // ExecutiveObligation picks which converter fills Item; both read obligation 0.
            if (order.ExecutiveObligation)
            {
                obligationType.Item = CaseObligationsTypeExecutiveObligationConverter.ToEntity(order, 0);
            }
            else
            {
                obligationType.Item = CaseObligationsTypeCaseObligationConverter.ToEntity(order, 0);
            }

            return obligationType;
        }

        public static OrderBaseType UpdateCaseObligation(Order order)
        {
            // Unlike AddCaseObligation, no Case identifier is set here.
            var obligationType =new UpdateCaseObligationType
            {
                OrderID = Guid.NewGuid().ToString()
            };

            if (order.ExecutiveObligation)
            {
                obligationType.Item = CaseObligationsTypeExecutiveObligationConverter.ToEntity(order, 0);
            }
            else
            {
                obligationType.Item = CaseObligationsTypeCaseObligationConverter.ToEntity(order, 0);
            }

            return obligationType;
        }

        public static OrderBaseType AddCase(Order order)
        {
            // NotifyDebtor is built whenever the order's NotifyDebtor text is non-empty, and can
            // still be null for codes other than "R" or "P". ShowProvider is the inverse of
            // HideProvider.
            return new AddCaseType()
            {
                OrderID = Guid.NewGuid().ToString(),
                Case =  CaseInTypeConverter.ToEntity(order),
                NotifyDebtor = !String.IsNullOrEmpty(order.NotifyDebtor) ? GenerateNotyfyDebtor(order) : null,
                ShowProvider = !order.HideProvider
            };
        }

        public static OrderBaseType GetAllCases()
        {
            return new GetCasesType()
            {
                OrderID = Guid.NewGuid().ToString(),
            };
        }

        public static OrderBaseType UpdateCase(Order order)
        {

            // On update, a notification is built only when SendNotification is set and
            // NotifyDebtor is non-empty.
            var notifyDebtor = order.SendNotification
                ? !String.IsNullOrEmpty(order.NotifyDebtor) ? GenerateNotyfyDebtor(order) : null
                : null;

            return new UpdateCaseType
            {
                OrderID = Guid.NewGuid().ToString(),
                Case = CaseInTypeConverter.ToEntity(order),
                NotifyDebtor = notifyDebtor
            };
        }

        public static OrderBaseType RemoveCase(Order order)
        {
            return new RemoveCaseType
            {
                IDProperty = order.OrderId,
                OrderID = Guid.NewGuid().ToString()
            };
        }

        public static OrderBaseType RemoveCaseObligation(Order order)
        {
            // ForceRemoveCase is an empty marker object present only when ForceRemove is true, and
            // its Specified flag follows the same value.
            return new RemoveCaseObligationType
            {
                OrderID = Guid.NewGuid().ToString(),
                IDProperty = order.OrderId,
                ForceRemoveCaseSpecified = order.ForceRemove,
                ForceRemoveCase = (order.ForceRemove) ? new object() : null
            };
        }

        public static OrderBaseType UnsuspendCase(Order order)
        {
            if (String.IsNullOrEmpty(order.ObligationId(0)))
            {
                throw new ArgumentException(OrderErrors.ObligationIdentityUSPNotDefinedErrorMessage);
            }

            return new UnsuspendCaseObligationType()
            {
                IDProperty = order.ObligationId(0),
                OrderID = Guid.NewGuid().ToString()
            };
        }

        public static OrderBaseType SuspendObligation(Order order)
        {
            if (String.IsNullOrEmpty(order.ObligationId(0)))
            {
                throw new ArgumentException(OrderErrors.ObligationIdentitySSPNotDefinedErrorMessage);
            }

            if (String.IsNullOrEmpty(order.ObligationSuspendDate(0)))
            {
                throw new ArgumentException(OrderErrors.ObligationSuspendDateNotDefinedSSPErrorMessage, "DateTo");
            }

            // Parsed with the current culture, so unparsable text throws FormatException. The date
            // must be strictly later than the local current time, so a value equal to now is
            // rejected.
            var toDate = DateTime.Parse(order.ObligationSuspendDate(0));

            if (toDate <= DateTime.Now)
            {
                throw new ArgumentException(OrderErrors.ObligationSuspendDateMustBeInTheFutureErrorMessage, "DateTo");
            }

            // Only the end date is sent; DateFromSpecified false marks the start date as absent.
            return new SuspendCaseObligationType()
            {
                IDProperty = order.ObligationId(0),
                DateFromSpecified = false,
                DateTo = toDate,
                OrderID = Guid.NewGuid().ToString()
            };
        }

        private static AddInformationTypeNotifyDebtor GenerateNotyfyDebtor(Order order)
        {
            try
            {
                var notify = new AddInformationTypeNotifyDebtor();
                // The address is looked up before the code is checked, so it is resolved even when
                // the method ends up returning null.
                var address = AddressTypeConverter.GetAddressToNotify(order);

                // Codes are compared case-sensitively: "R" fills AddressRegistered and "P" fills
                // Address, each with a single entry.
                if (order.NotifyDebtor == "R")
                {
                    notify.AddressRegistered = new AddressType[1];
                    notify.AddressRegistered[0] = address;
                }
                else if (order.NotifyDebtor == "P")
                {
                    notify.Address = new AddressType[1];
                    notify.Address[0] = address;
                }
                else
                    return null;

                // Custom properties are copied as name/value pairs only when there is at least
                // one; otherwise CustomProperties stays unset.
                if (order.NotificationCustomProperties.Count > 0)
                {
                    notify.CustomProperties = order.NotificationCustomProperties.Select(x => new PropertiesTypeProperty()
                    {
                        Name = x.Key,
                        Value = x.Value
                    }).ToArray();
                }

                return notify;
            }
            catch (Exception e)
            {
                // Logs with an empty message, then uses a bare throw so the caller gets the
                // original exception with its stack trace.
                _log.ErrorException(String.Empty, e);
                throw;
            }
        }
    }
}
