/*
 * Downloads a job's result from the shared Program.Service, keeps it as a document string and
 * builds a protocol object from it, then offers saving, reports and cleanup over that state.
 * Download must run first: it fills the protocol type and version, _document and _protocol, which
 * GetOrderReport, SaveFile, GetProtocolName and GetOutputDS read. JobId picks the job for
 * Download, Cancel and GetRepeat. Several steps force full garbage collections after dropping
 * large strings or builders.
 */
using CALRAZO.Protocols;
using Sabar2.DataComponents;
using Sabar2.Exceptions;
using Sabar2.Protocols;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IProtocol = Sabar2.Protocols.IProtocol;

namespace Sabar2
{
    public class DownloadController : IDownloadController
    {
        #region Zmienne prywatne

        /// <summary>
        /// Set only through the out argument of Program.Service.Download.
        /// </summary>
        private Siddin.Proxy.DataTypes.ProtocolEnum _protocolType;

        private Siddin.Proxy.DataTypes.ProtocolVersionEnum _protocolVersion;

        /// <summary>
        /// Stays null until Download succeeds and again after CleanUp; SaveFile and GetProtocolName
        /// check for that.
        /// </summary>
        private IProtocol _protocol = null;

        private string _document;

        #endregion Zmienne prywatne

        #region Konstruktory

        public DownloadController()
        {
            // Guid.Empty until the caller assigns the job to work on.
            JobId = Guid.Empty;
        }

        #endregion Konstruktory

        #region Własności publiczne

        public Guid JobId { get; set; }

        public Siddin.Proxy.DataTypes.ProtocolVersionEnum ProtocolVersion
        {
            get { return _protocolVersion; }
        }

        public Siddin.Proxy.DataTypes.ProtocolEnum ProtocolType
        {
            get { return _protocolType; }
        }

        public string Document
        {
            get { return _document; }
            set { _document = value; }
        }

        #endregion Własności publiczne

        #region Metody publiczne

        public JobsDataset GetJobs()
        {
            Program.Service.RefreshJobs();

            return Program.Service.JobsDataSet;
        }

        public void Cancel()
        {
            Program.Service.CalcelJob(JobId);
        }

        public ProtocolReport GetOrderReport()
        {
            try
            {
                // If Download has not run, _protocol is null and the resulting exception is
                // handled here like any other, so the method returns null.
                return _protocol.GetOrderReport();
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex, System.Reflection.MethodBase.GetCurrentMethod().Name);
            }

            return (null);
        }

        public void SaveFile(Form form, string document)
        {
            if (_protocol == null)
                return;

            // A null result means no save type was chosen, and nothing is saved.
            ProtocolsEnum? protocolType = ProtocolFactory.GetProtocolTypeForSave(form, document, _protocol);
            if (!protocolType.HasValue)
                return;

            if (protocolType == ProtocolsEnum.DORMELIA)
                DialogFrm.ShowWarning(form, "Ostrzeżenie", "Podczas zapisu pliku do formatu DORMELIA sprawy oraz zobowiązania nie posiadające identyfikatora nie zostaną w nim zawarte z uwagi na ograniczenia tego protokołu.", new System.Collections.Generic.List<string>(), MessageBoxIcon.Warning);

            try
            {
                // Builds a fresh protocol from the document passed in, not from _document, and
                // writes it under the downloaded protocol's file name.
                IProtocol protocol = ProtocolFactory.CreateProtocol(protocolType.Value, document);
                protocol.FileName = _protocol.FileName;
                protocol.SaveToFile(_protocol.FileName, protocolType.Value);
                if (protocol.ValidationResult != null && protocol.ValidationResult.Details.Count > 0)
                    DialogFrm.ShowWarning(form, "Ostrzeżenie", "Podczas zapisu pliku pojawiły się następujące problemy:", protocol.ValidationResult.Details.Select(er => er.ToString()).ToList(), MessageBoxIcon.Warning);

                // Cleared only after success, so the error message below can still name the chosen
                // type.
                protocolType = null;

                protocol.CleanUp();
                protocol = null;
                document = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
            catch (Exception ex)
            {
                ErrorDialog.ShowDialog(form, "Błąd zapisu", string.Format("Wystąpił błąd podczas zapisu pliku protokołu {0}", protocolType), ex.Message);

                document = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();
            }
        }

        public Output GetOutputDS()
        {
            return new Output(_document);
        }

        public string GetRepeat(Form form)
        {
            return Program.Service.GetRepeatXml(JobId);
        }

        public void Download(BackgroundWorker worker)
        {
            // The service fills the protocol type and version through out arguments; both must be
            // set before the protocol is created below.
            StringBuilder sb = Program.Service.Download(JobId, worker, out _protocolType, out _protocolVersion);

            _document = ConvertToString(ref sb);

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            _protocol = ProtocolFactory.CreateProtocol(Document, _protocolType, _protocolVersion);
        }

        public string ConvertToString(ref StringBuilder sb)
        {
            string result = "";

            // Chunk size is one twentieth of the length, at least 1: for 103 characters it is 5,
            // giving 20 full chunks and a last one of 3; for 10 characters it is 1.
            int ile = Math.Max(1, sb.Length / 20);
            while (sb.Length > 0)
            {
                StringBuilder remaining;
                // True only for the last, shorter remainder, which is taken whole.
                if (sb.Length - ile < 0)
                {
                    result = sb.ToString(0, sb.Length) + result;
                    remaining = sb.Remove(0, sb.Length);
                }
                else
                {
                    // Chunks are cut from the end and prepended, so the result keeps the original
                    // order while the builder shrinks.
                    result = sb.ToString(sb.Length - ile, ile) + result;
                    // Remove returns the same builder, so remaining refers to the shortened
                    // instance.
                    remaining = sb.Remove(sb.Length - ile, ile);
                }

                sb = null;

                GC.Collect();
                GC.WaitForPendingFinalizers();
                GC.Collect();

                sb = remaining;
            }

            // Because sb is passed by ref, the caller's variable is null on return; an empty
            // builder skips the loop and yields an empty string.
            sb = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            return result;
        }

        public string GetProtocolName()
        {
            if (_protocol == null)
                return string.Empty;

            // Empty string when nothing has been downloaded.
            return _protocol.FileName;
        }

        /// <summary>
        /// Drops the document and the protocol so their memory can be reclaimed, and waits for the
        /// finalizers of the collection.
        /// </summary>
        public void CleanUp()
        {
            _document = null;
            if (_protocol != null)
            {
                _protocol.CleanUp();
                _protocol = null;
            }

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        #endregion Metody publiczne
    }
}
