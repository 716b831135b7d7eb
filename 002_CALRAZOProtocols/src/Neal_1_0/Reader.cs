/*
 * Reads NEAL Order rows from CSV: the constructor hands separator, offsets, validators, parsers,
 * resource managers and a comment-line container to CsvProtocolReader, then builds
 * ColumnToPropertyMap. That map joins the column maps of Order, Debtor, its three addresses and
 * PObligation into one name-to-column dictionary, which Protocol passes to InputOrder.Validate.
 */
using System.Collections.Generic;
using System.Linq;
using CALRAZO.Protocols.Exceptions;
using CALRAZO.Protocols.Helpers;
using CALRAZO.Protocols.Neal_1_0.Entity;
using CALRAZO.Protocols.Neal_1_0.Entity.Validation;
using CALRAZO.Protocols.Neal_1_0.Resources;
using CALRAZO.Protocols.Readers;
using CALRAZO.Protocols.Validation;
using FluentValidation;

namespace CALRAZO.Protocols.Neal_1_0
{
    public class Reader : CsvProtocolReader<Order, Order, Order>
    {
        public Reader(char separator, int startLine, int startColumn, IValidator<Order> orderBaseValidator, IValidator<Order> orderValidator)
            : base(orderValidator, orderBaseValidator, null, startLine, startColumn, separator, new OrderParser<Order>(),
                ValidationErrors.ResourceManager, Fields.ResourceManager, new OrderParser<Order>(),
                new CsvCommentLineContainer())
        {
            
            // Runs in the constructor so the combined map is ready before any read or validation
            // uses it.
            RegisterColumnToPropertyMap();
        }

        /// <summary>
        /// Creates fresh default validators for each reader.
        /// </summary>
        public Reader(char separator, int startLine, int startColumn) : this(separator, startLine, startColumn,  new OrderBaseValidator(), new OrderValidator())
        {
        }

        public void RegisterColumnToPropertyMap()
        {
            // Each entity's expression map is converted with its own prefix, and Order's gets the
            // empty string.
            IDictionary<string, int> orderMap = EntityHelpers.CreateColumnToPropertyMap<Order>(Order.ColumnToPropertyMap, string.Empty);
            IDictionary<string, int> debtorMap = EntityHelpers.CreateColumnToPropertyMap<Debtor>(Debtor.ColumnToPropertyMap, "Debtor.");
            // All three address maps select AddressBase members, so only their prefixes set them
            // apart.
            IDictionary<string, int> addressMap = EntityHelpers.CreateColumnToPropertyMap<AddressBase>(Address.ColumnToPropertyMap, "Debtor.Address.");
            IDictionary<string, int> mailAddressMap = EntityHelpers.CreateColumnToPropertyMap<AddressBase>(MailAddress.ColumnToPropertyMap, "Debtor.MailAddress.");
            IDictionary<string, int> seatAddressMap = EntityHelpers.CreateColumnToPropertyMap<AddressBase>(SeatAddress.ColumnToPropertyMap, "Debtor.SeatAddress.");
            IDictionary<string, int> pObligationMap = EntityHelpers.CreateColumnToPropertyMap<PObligation>(PObligation.ColumnToPropertyMap, "PObligation.");

            // ToDictionary throws ArgumentException if two maps yield the same key, so every
            // prefixed name must be unique across all six maps.
            ColumnToPropertyMap = orderMap.Concat(debtorMap).Concat(pObligationMap).Concat(addressMap).Concat(seatAddressMap).Concat(mailAddressMap)
                .ToDictionary(k => k.Key, v => v.Value);
        }        
    }
}
