/*
 * Sets up the CSV reader for this protocol with order parsers for both input and output, a
 * duplicate-order check, and this protocol's resource managers for error messages and field names.
 */
using FluentValidation;
using CALRAZO.Protocols.Readers;
using CALRAZO.Protocols.Lorbetec_3_0.Entity;
using CALRAZO.Protocols.Lorbetec_3_0.Entity.Validation;
using CALRAZO.Protocols.Lorbetec_3_0.Resources;
using System.Diagnostics.CodeAnalysis;

namespace CALRAZO.Protocols.Lorbetec_3_0
{
    /// <summary>
    /// Reads Lorbetec 3.0 lines into InputOrder and writes answers from OutputOrder. Both directions
    /// share one Order type for validation.
    /// </summary>
    public class Reader : CsvProtocolReader<InputOrder, OutputOrder, Order>
    {
        /// <summary>
        /// The two validators are passed to the base class in the order orderValidator, then
        /// orderValidatorBase. Both input and output parsing use OrderParser, typed to InputOrder
        /// and OutputOrder respectively.
        /// </summary>
        public Reader(char separator, int startLine, int startColumn, IValidator<Order> orderValidator, IValidator<Order> orderValidatorBase)
            : base(orderValidator, orderValidatorBase, new DuplicatedOrderValidator<InputOrder>(), startLine,
                startColumn, separator, new OrderParser<InputOrder>(), ValidationErrors.ResourceManager, Fields.ResourceManager,
                new OrderParser<OutputOrder>(), new CsvCommentLineContainer())
        {
            // Runs after the base constructor finishes, so the base class's registration can rely
            // on the components passed to it.
            RegisterColumnToPropertyMap();
        }

        /// <summary>
        /// Uses OrderValidator as the main validator and OrderValidatorBase as the base validator.
        /// </summary>
        public Reader(char separator, int startLine, int startColumn) : this(separator, startLine, startColumn,
            new OrderValidator(), new OrderValidatorBase())
        {
        }
    }
}
