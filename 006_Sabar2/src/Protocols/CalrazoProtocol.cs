using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using CALRAZO.Protocols;
using CALRAZO.Protocols.Validation;
using Siddin.Proxy.DataTypes;

namespace Sabar2.Protocols
{
    /// <summary>
    /// A document in a format and version of ProtocolFactory's table, read by the CALRAZO protocol
    /// of that format and, for a format that is converted before sending, converted by it to the
    /// Solnonix protocol of the table.
    /// </summary>
    public class CalrazoProtocol : IProtocol
    {
        private readonly ProtocolRow _row;
        private string _input;

        internal CalrazoProtocol(ProtocolRow row, string document)
        {
            _row = row;
            _input = document;
            Protocol = row.Create();
            if (row.CalrazoType == "SOLNONIX")
                SolnonixProtocol = Protocol;
            else if (row.SolnonixVersion != null)
                SolnonixProtocol = row.CreateSolnonix();
            ShouldConvert = SolnonixProtocol != null && SolnonixProtocol != Protocol;
            Document = ShouldConvert ? null : document;
            ValidationResult = new ValidationResult();
        }

        public CALRAZO.Protocols.IProtocol Protocol { get; private set; }

        public CALRAZO.Protocols.IProtocol SolnonixProtocol { get; private set; }

        public bool ShouldConvert { get; set; }

        public string FileName { get; set; }

        /// <summary>
        /// The document that is sent: the one read, or for a converted format its Solnonix
        /// conversion, which Process makes.
        /// </summary>
        public string Document { get; private set; }

        public string XmlDocument
        {
            get { return Document; }
        }

        public DataSet SolnonixDataSet { get; private set; }

        public ValidationResult ValidationResult { get; private set; }

        public ProtocolsEnum ProtocolType
        {
            get { return _row.Type; }
        }

        public ProtocolEnum SendingProtocolType
        {
            get { return _row.SendingType; }
        }

        public ProtocolVersionEnum ProtocolVersion
        {
            get { return _row.SendingVersion; }
        }

        /// <summary>
        /// The formats that share this one's Solnonix version, or this format alone when it is
        /// sent as it is read. NAJARI, DORVITEC and DORMELIA 1.2 are read only: nothing converts
        /// Solnonix back to them.
        /// </summary>
        public ProtocolsEnum[] SupportedProtocols
        {
            get
            {
                return _row.SolnonixVersion == null
                    ? new[] { _row.Type }
                    : ProtocolFactory.Table.Where(r => r.SolnonixVersion == _row.SolnonixVersion && r.Type != ProtocolsEnum.NAJARI && r.Type != ProtocolsEnum.DORVITEC && !(r.Type == ProtocolsEnum.DORMELIA && r.Version == "1.2")).Select(r => r.Type).Distinct().ToArray();
            }
        }

        public bool CanRead()
        {
            return _row.CanRead(_input);
        }

        /// <summary>
        /// A document that cannot be read at all throws, and leaves the result invalid.
        /// </summary>
        public ValidationResult Validate()
        {
            ValidationResult = new ValidationResult();
            ValidationResult.Add(new ValidationDetail("Nie udało się odczytać pliku"));
            using (var reader = new StringReader(_input))
                ValidationResult = Protocol.ValidateInput(reader);
            return ValidationResult;
        }

        public void Process()
        {
            using (var reader = new StringReader(_input))
            using (var writer = new StringWriter())
            {
                Protocol.ConvertInputToSolnonix(reader, writer);
                Document = writer.ToString();
            }

            using (var reader = new StringReader(Document))
                ValidationResult = SolnonixProtocol.ValidateInput(reader);
            SolnonixDataSet = new DataSet();
            SolnonixDataSet.ReadXml(new StringReader(Document));
        }

        /// <summary>
        /// Writes the Solnonix result that this protocol holds in its own format; a format sent as
        /// it is read comes back in that format, and is written as it is. DORMELIA asks with
        /// DormeliaFrm for the operation, such as "UPD^V", that the cases of a GetCases response
        /// are written as: its code and its flags become the CsvGetCasesResponseOperation
        /// parameters.
        /// </summary>
        public void SaveToFile(string fileName, ProtocolsEnum protocolType)
        {
            if (_row.SolnonixVersion == null)
            {
                File.WriteAllText(fileName, _input);
                return;
            }

            var protocol = Protocol;
            if (_row.Type == ProtocolsEnum.DORMELIA)
            {
                // A save on WaitForm's worker opens the form on the thread of WaitForm, shown meanwhile
                var operation = Program.WaitForm.InvokeRequired ? (string)Program.WaitForm.Invoke(new System.Func<string>(DormeliaFrm.GetOperationType)) : DormeliaFrm.GetOperationType();
                Program.Settings.DormeliaOperation = operation;
                var parameters = new Dictionary<string, string>(ProtocolFactory.Parameters);
                parameters[CsvProtocol.CsvGetCasesResponseOperation] = operation.Substring(0, 3);
                parameters[CsvProtocol.CsvGetCasesResponseOperationExtension] = operation.Substring(3);
                protocol = _row.Create(parameters);
            }

            using (var reader = new StringReader(_input))
            using (var writer = new StreamWriter(fileName))
                protocol.ConvertSolnonixToOutput(reader, writer);
            // DORMELIA's and LORBETEC's output validation reads the result as their conversion does, and tells what it leaves out
            if (_row.Type == ProtocolsEnum.DORMELIA || _row.Type == ProtocolsEnum.LORBETEC)
                using (var reader = new StringReader(_input))
                    ValidationResult = protocol.ValidateOutput(reader);
        }

        /// <summary>
        /// The counts of a result, which the service writes in the Solnonix version that the batch
        /// was sent in, or in the format itself when it is sent as it is read.
        /// </summary>
        public ProtocolReport GetOrderReport()
        {
            using (var reader = new StringReader(_input))
                return (SolnonixProtocol ?? Protocol).GetOutputProtocolReport(reader);
        }

        public void CleanUp()
        {
            _input = null;
            Document = null;
            SolnonixDataSet = null;
        }
    }
}
