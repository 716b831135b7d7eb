/*
 * Configures the generic CSV reader for monitoring rows: the full and Code-only validators, the
 * input and output parsers, the resource managers for error and field texts, and comment-line
 * handling. The short constructor supplies the default validators.
 */
using FluentValidation;
using CALRAZO.Protocols.Protocols;
using CALRAZO.Protocols.Readers;
using CALRAZO.Protocols.Violet_1_0.Entity;
using CALRAZO.Protocols.Violet_1_0.Entity.Validation;
using CALRAZO.Protocols.Violet_1_0.Resources;

namespace CALRAZO.Protocols.Violet_1_0
{
    public class Reader : CsvProtocolReader<InputMonitoring, OutputMonitoring, Monitoring>
    {
        public Reader(char separator, int startLine, int startColumn, IValidator<Monitoring> monitoringValidator, IValidator<Monitoring> monitoringValidatorBase)
            : base(monitoringValidator, monitoringValidatorBase, null, startLine, startColumn, separator, new OrderParser<InputMonitoring>(), ValidationErrors.ResourceManager, Resources.Fields.ResourceManager, new OrderParser<OutputMonitoring>(), new CsvCommentLineContainer())
        {
            // Registers the column map once the base construction is finished, before the reader
            // is used.
            RegisterColumnToPropertyMap();
        }

        public Reader(char separator, int startLine, int startColumn)
            : this(separator, startLine, startColumn, new MonitoringValidator(), new MonitoringValidatorBase())
        {
        }                                
    }
}
