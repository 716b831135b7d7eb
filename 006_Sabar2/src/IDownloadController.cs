/*
 * Declares what a download controller offers for the job named by JobId: listing jobs, downloading
 * through a BackgroundWorker, saving with a parent Form, reports and cleanup.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CALRAZO.Common;
using CALRAZO.Protocols;
using Sabar2.DataComponents;
using Siddin.Proxy.DataTypes;

namespace Sabar2
{
    public interface IDownloadController
    {
        Guid JobId { get; set; }
        string Document { get; set; }
        /// <summary>
        /// Read-only, unlike JobId and Document, which callers can set.
        /// </summary>
        ProtocolVersionEnum ProtocolVersion { get; }
        ProtocolEnum ProtocolType { get; }
        JobsDataset GetJobs();
        void Cancel();
        ProtocolReport GetOrderReport();
        void SaveFile(Form form, string document);
        Output GetOutputDS();
        string GetRepeat(Form form);
        void Download(BackgroundWorker worker);
        string GetProtocolName();
        void CleanUp();
    }
}
