/*
 * Maps between a Dormelia order carrying NotificationDataType details and a Solnonix NotifyDebtor:
 * four address lines, the debtor email, contact details and an address type. The address type is
 * encoded in the order's DataType string, with "RG" standing for a registered address.
 */
using System;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Solnonix_3_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_3_0.Entity.DataTypes;
using Order = CALRAZO.Protocols.Dormelia_3_0.Entity.Order;

namespace CALRAZO.Protocols.Dormelia_3_0.Converters.Solnonix
{
    public class NotifyDebtorConverter : IConverter<NotifyDebtor, Order>
    {
        public NotifyDebtor ToSolnonix(Order dormeliaObject)
        {
            if (dormeliaObject == null)
            {
                return null;
            }

            // The notification details live in DataTypeObject; an order with any other payload is
            // rejected rather than sent with an empty address.
            var data = dormeliaObject.DataTypeObject as NotificationDataType;
            if (data == null)
            {
                throw new ArgumentException("Only order with Notification is supported", nameof(dormeliaObject));
            }

            var result = new NotifyDebtor
            {
                Address = new NotificationAddress()
                { 
                    Line = new[]
                    {
                        data.AddressLine1,
                        data.AddressLine2, 
                        data.AddressLine3, 
                        data.AddressLine4
                    }
                },
                Email = data.Email.TrimmedOrNull()
            };

            result.Address.Type = AddressTypeEnum.Regular;
            if (dormeliaObject.DataType == "RG")
            {
                result.Address.Type = AddressTypeEnum.Registered;
            }

            result.ContactDetails = new ContactDetails()
            {
                Email = data.ContactEmail.TrimmedOrNull(),
                FullName = data.FullName.TrimmedOrNull(),
                PhoneNumber = data.Phone.TrimmedOrNull(),
                Role = data.Role.TrimmedOrNull()
            };

            return result;
        }

        public Order ToDormelia(NotifyDebtor solnonixObject)
        {
            if (solnonixObject == null)
            {
                throw new ArgumentNullException(nameof(solnonixObject));
            }

            // Address, its Line array and ContactDetails are dereferenced without checks, so the
            // incoming NotifyDebtor must have all three.
            var order = new Order();

            if (solnonixObject.Address.Type == AddressTypeEnum.Registered)
            {
                order.DataType = "RG";
            }
            else
            {
                order.DataType = "NR";
            }

            var data = new NotificationDataType();
            order.DataTypeObject = data;

            // Each line is copied only if present, so a shorter array leaves later address lines
            // null, and lines past the fourth are dropped.
            if (solnonixObject.Address.Line.Length > 0)
            {
                data.AddressLine1 = solnonixObject.Address.Line[0];
            }
            if (solnonixObject.Address.Line.Length > 1)
            {
                data.AddressLine2 = solnonixObject.Address.Line[1];
            }
            if (solnonixObject.Address.Line.Length > 2)
            {
                data.AddressLine3 = solnonixObject.Address.Line[2];
            }
            if (solnonixObject.Address.Line.Length > 3)
            {
                data.AddressLine4 = solnonixObject.Address.Line[3];
            }

            // Unlike in ToSolnonix, these values are copied without trimming.
            data.ContactEmail = solnonixObject.ContactDetails.Email;
            data.Email = solnonixObject.Email;
            data.FullName = solnonixObject.ContactDetails.FullName;
            data.Phone = solnonixObject.ContactDetails.PhoneNumber;
            data.Role = solnonixObject.ContactDetails.Role;

            return order;
        }
    }
}
