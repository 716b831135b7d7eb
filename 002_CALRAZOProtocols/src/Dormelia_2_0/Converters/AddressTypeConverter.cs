/*
 * Builds four-line address objects from an order's debtor, debtor seat and notify address fields,
 * and chooses which one to use as the address to notify. Each builder copies a field into its
 * fixed slot only when it is non-empty, so Lines always has four slots and missing lines stay null
 * in place rather than being compacted. GetAddressToNotify prefers the notify address, which
 * CheckNotifyAddress must accept first, and otherwise falls back by debtor kind.
 */
using System;
using CALRAZO.Protocols.Logging;
using CALRAZO.Protocols.Solnonix_2_1.Schema.Common;
using CALRAZO.Protocols.Dormelia_2_0.Entity;
using System.Reflection;

namespace CALRAZO.Protocols.Dormelia_2_0.Converters
{
    internal class AddressTypeConverter
    {
        public static AddressType GetDebtorAddress(Order order)
        {
            // Slots keep their positions: with Address1 "A", Address2 empty and Address3 "C",
            // Lines becomes ["A", null, "C", null].
            AddressType addressType = new AddressType
            {
                Lines = new string[4]
            };

            if (!string.IsNullOrEmpty(order.DebtorAddress1))
                addressType.Lines[0] = order.DebtorAddress1;
            if (!string.IsNullOrEmpty(order.DebtorAddress2))
                addressType.Lines[1] = order.DebtorAddress2;
            if (!string.IsNullOrEmpty(order.DebtorAddress3))
                addressType.Lines[2] = order.DebtorAddress3;
            if (!string.IsNullOrEmpty(order.DebtorAddress4))
                addressType.Lines[3] = order.DebtorAddress4;

            return addressType;
        }

        public static AddressType GetNotifyAddress(Order order)
        {
            AddressType addressType = new AddressType
            {
                Lines = new string[4]
            };

            if (!string.IsNullOrEmpty(order.NotifyAddress1))
                addressType.Lines[0] = order.NotifyAddress1;
            if (!string.IsNullOrEmpty(order.NotifyAddress2))
                addressType.Lines[1] = order.NotifyAddress2;
            if (!string.IsNullOrEmpty(order.NotifyAddress3))
                addressType.Lines[2] = order.NotifyAddress3;
            if (!string.IsNullOrEmpty(order.NotifyAddress4))
                addressType.Lines[3] = order.NotifyAddress4;

            return addressType;
        }

        public static AddressType GetSeatAddress(Order order)
        {
            AddressType addressType = new AddressType
            {
                Lines = new string[4]
            };

            if (!string.IsNullOrEmpty(order.DebtorSeatAddress1))
                addressType.Lines[0] = order.DebtorSeatAddress1;
            if (!string.IsNullOrEmpty(order.DebtorSeatAddress2))
                addressType.Lines[1] = order.DebtorSeatAddress2;
            if (!string.IsNullOrEmpty(order.DebtorSeatAddress3))
                addressType.Lines[2] = order.DebtorSeatAddress3;
            if (!string.IsNullOrEmpty(order.DebtorSeatAddress4))
                addressType.Lines[3] = order.DebtorSeatAddress4;

            return addressType;
        }

        public static AddressType GetAddressToNotify(Order order)
        {
            AddressType addressType;

            // An exception from the check propagates, so there is no fallback when notify lines
            // are present but rejected.
            if (CheckNotifyAddress(order))
            {
                addressType = GetNotifyAddress(order);
            }
            else
            {
                // Kind "LP", in any letter case, falls back to the seat address and every other
                // kind to the debtor address. A null DebtorKind throws here. With all fallback
                // lines empty, the result is an object with four null slots, not null.
                addressType = order.DebtorKind.ToUpper() == "LP" ? GetSeatAddress(order) : GetDebtorAddress(order);
            }

            return addressType;
        }

        public static bool CheckNotifyAddress(Order order)
        {
            try
            {
                // The check runs only when at least one notify line is filled; with all four empty
                // the method returns false without calling Checker.
                if (!string.IsNullOrEmpty(order.NotifyAddress1) ||
                    !string.IsNullOrEmpty(order.NotifyAddress2) ||
                    !string.IsNullOrEmpty(order.NotifyAddress3) ||
                    !string.IsNullOrEmpty(order.NotifyAddress4))
                {
                    Checker.CheckAddress(order.NotifyAddress1,
                        order.NotifyAddress2,
                        order.NotifyAddress3,
                        order.NotifyAddress4,
                        -1);
                    // True means the check returned without throwing; no path returns false after
                    // the check has run.
                    return true;
                }

                return false;
            }
            catch (Exception ex)
            {
                // Failures are logged as a warning and rethrown unchanged, so callers see the
                // original exception.
                _log.WarnException(string.Empty, ex);
                throw;
            }
        }

        /// <summary>
        /// In a static field initializer the current method is the type initializer, so the logger
        /// is named after this class.
        /// </summary>
        private static readonly ILog _log = LogProvider.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
    }
}
