/*
 * Provides helpers that upload a protocol's document to Program.Service, find the job's queue row
 * by description, poll it until done and download its result. The other test classes reuse these
 * helpers. The tests cover cancelling a waiting job and downloading a done one, the queue window's
 * refresh, auto refresh and filters, and saving the repeat batches of three jobs through the save
 * dialog. Jobs are told apart only by description, so every description gets a new Guid.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CALRAZO.Tests.Protocols;
using Crownwood.Magic.Controls;
using Sabar2;
using Sabar2.Protocols;
using Siddin.Proxy.DataTypes;
using Xunit;

namespace CALRAZO.Tests.Sabar2
{
    /// <summary>
    /// The shared collection gives every class one fixture, which starts the service and logs in,
    /// and runs the classes one at a time.
    /// </summary>
    [Collection("Sabar2")]
    public class JobQueueTests
    {
        /// <summary>
        /// The input is detected by content, a Solnonix 3.2 input by default; the row is read right
        /// after upload, so its job may still be waiting.
        /// </summary>
        private static DataRow Upload(string description, string input = Solnonix32Tests.Input)
        {
            Upload(ProtocolFactory.CreateProtocol(input), description);
            return Job(description);
        }

        internal static void Upload(IProtocol protocol, string description)
        {
            // The document is sent under SendingProtocolType and ProtocolVersion, and each upload
            // gets a new worker that reports progress.
            Program.Service.Upload(protocol.Document, description, false, false, protocol.SendingProtocolType, protocol.ProtocolVersion, ProtocolFactory.Parameters, new BackgroundWorker { WorkerReportsProgress = true });
        }

        private static DataRow Job(string description)
        {
            // The whole queue is fetched again on each call; Single throws when no row, or more
            // than one row, has the description.
            return new DownloadController().GetJobs().Queue.Rows.Cast<DataRow>().Single(row => row["description"].Equals(description));
        }

        internal static DataRow Done(string description)
        {
            // Polls every 200 ms and returns the row once statusCode equals 2; after about 10
            // seconds the assertion fails the test.
            for (var end = DateTime.Now.AddSeconds(10); ; Thread.Sleep(200))
            {
                var job = Job(description);
                if (job["statusCode"].Equals(2))
                    return job;
                // The deadline is checked after the lookup, so a job that finishes right at the
                // deadline is still returned.
                Assert.True(DateTime.Now < end);
            }
        }

        /// <summary>
        /// The result of the job, downloaded once it is done.
        /// </summary>
        internal static DownloadController Download(string description)
        {
            // The id column holds the job's Guid, and JobId is set before Download is called.
            var controller = new DownloadController { JobId = (Guid)Done(description)["id"] };
            controller.Download(new BackgroundWorker { WorkerReportsProgress = true });
            return controller;
        }

        [Fact]
        public void QueueCancelsAWaitingJobAndDownloadsADoneOne()
        {
            // Both jobs are uploaded back to back, and the first is cancelled at once; re-reading
            // its row must then give statusCode -1.
            var cancelled = Upload("Do anulowania " + Guid.NewGuid());
            var done = Upload("Do pobrania " + Guid.NewGuid());
            var controller = new DownloadController { JobId = (Guid)cancelled["id"] };
            controller.Cancel();
            Assert.Equal(-1, Job((string)cancelled["description"])["statusCode"]);

            controller = Download((string)done["description"]);
            var report = controller.GetOrderReport();
            Assert.Equal(new int?[] { 3, 0, 3 }, new[] { report.OrderCount, report.SuccessCount, report.FailCount });

            // no order was done, so the repeat batch holds them all
            var repeat = controller.GetRepeat(null);
            // Read as Solnonix 3.2, the repeat batch must count the same three orders.
            Assert.Equal(3, new CALRAZO.Protocols.Solnonix_3_2.Protocol().GetInputProtocolReport(new StringReader(repeat)).OrderCount);

            var path = Path.GetTempFileName();
            ProtocolFactory.CreateProtocol(ProtocolsEnum.SOLNONIX, controller.Document).SaveToFile(path, ProtocolsEnum.SOLNONIX);
            Assert.Equal(controller.Document, File.ReadAllText(path));

            // Reading this Solnonix result as EDS version 101W must throw
            // InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => ProtocolFactory.CreateProtocol(controller.Document, ProtocolEnum.EDS, ProtocolVersionEnum.EDS_VER_101W));
        }

        [Fact]
        public void QueueWindowDownloadsAJobRefreshesAndFilters()
        {
            var first = "Opis " + Guid.NewGuid();
            var second = "Opis " + Guid.NewGuid();
            Upload(first);
            // The first job is done before the window opens; the second is uploaded while the
            // window is shown, so only a refresh can list it.
            Done(first);
            Ui.Run(ui =>
            {
                var queue = ui.Show(new DownloadFrm());
                var grid = Ui.Find<DataGridView>(queue, "JobsGrid");
                // isListed scans the grid's bound rows for a description, and listed applies it to
                // the second job.
                Func<string, bool> isListed = description => grid.Rows.Cast<DataGridViewRow>().Any(row => ((DataRowView)row.DataBoundItem)["description"].Equals(description));
                Func<bool> listed = () => isListed(second);

                // the newest job is selected first: its description is shown, its result downloaded, counted and shown
                Ui.Find<Button>(queue, "showDetailsBtn").PerformClick();
                Assert.Equal(first, Ui.Find<TextBox>(queue, "descriptionTxb").Text);
                var wizard = (WizardControl)queue.Controls[0];
                wizard.NextButton.PerformClick();
                // The download runs in the background, so WaitFor pumps events until the wizard
                // reaches page 2.
                ui.WaitFor(() => wizard.SelectedIndex == 2);
                Assert.Equal("Ilość zleconych: 3", Ui.Find<Label>(queue, "CountLbl").Text);
                Assert.Equal("Ilość błędnych: 3", Ui.Find<Label>(queue, "FailLbl").Text);
                Ui.Find<Button>(queue, "InputOpenBtn").PerformClick();
                // The file view opened here is recorded and closed by the Ui timer; its
                // description must report 4 lines.
                Assert.Contains(ui.Seen, s => s.StartsWith("FileViewFrm: Nie zapisany lines: 4"));
                wizard.BackButton.PerformClick();
                Assert.Equal(0, wizard.SelectedIndex);

                Upload(second);
                Assert.False(listed());
                Ui.Find<Button>(queue, "refreshBtn").PerformClick();
                Assert.True(listed());

                // with auto refresh on, the timer runs and its tick refreshes the list
                var third = "Opis " + Guid.NewGuid();
                Upload(third);
                Ui.Find<CheckBox>(queue, "autoRefreshChb").Checked = true;
                // The timer and its tick handler are private, so reflection reads timer1 and calls
                // timer1_Tick directly instead of waiting for the interval.
                var timer = (System.Windows.Forms.Timer)typeof(DownloadFrm).GetField("timer1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(queue);
                Assert.True(timer.Enabled);
                typeof(DownloadFrm).GetMethod("timer1_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(queue, new object[] { timer, EventArgs.Empty });
                Assert.True(isListed(third));
                Ui.Find<CheckBox>(queue, "autoRefreshChb").Checked = false;

                // with auto refresh off, the timer stays off when the list is shown again
                wizard.NextButton.PerformClick();
                ui.WaitFor(() => wizard.SelectedIndex == 2);
                wizard.BackButton.PerformClick();
                // After auto refresh is cleared, a trip to page 2 and back must leave the timer
                // off.
                Assert.False(timer.Enabled);

                // Clearing the waiting-jobs filter must hide the second job, which was never
                // waited for.
                Ui.Find<CheckBox>(queue, "cbDownloadFilterWaitingJobs").Checked = false;
                Assert.False(listed());
                Ui.Find<CheckBox>(queue, "cbDownloadFilterWaitingJobs").Checked = true;
                // A from-date of tomorrow must leave the grid empty.
                Ui.Find<DateTimePicker>(queue, "dtpDownloadFilterDateFrom").Value = DateTime.Today.AddDays(1);
                Assert.Empty(grid.Rows);
            });
        }

        [Fact]
        public void RepeatBatchesOfThreeJobsSaveInARowThroughTheSaveDialog()
        {
            // the last is a Solnonix 2.1 batch, whose repeat batch saves as DORMELIA
            var inputs = new[] { Solnonix32Tests.Input, Solnonix32Tests.Input, Solnonix21Tests.Batch(Solnonix21Tests.Case("c9", "<CaseObligation><ID>o9</ID><PaymentDate>2024-01-10</PaymentDate><CallSent>2024-02-10</CallSent><Arrears><Amount>10</Amount></Arrears></CaseObligation>")) };
            var descriptions = inputs.Select(input => (string)Upload("Powtórka " + Guid.NewGuid(), input)["description"]).ToList();
            descriptions.ForEach(description => Done(description));
            // Each job gets a new .xml path, and the dialog answer dequeues the paths in the order
            // the jobs are opened.
            var paths = descriptions.Select(description => Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")).ToList();
            Ui.Run(ui =>
            {
                var saved = new Queue<string>(paths);
                var offThread = false;
                var cut = false;
                // every dialog of the repeat batches opens on the window's thread, and the DORMELIA warning's label holds
                // its whole message; the save dialog is given the file name
                ui.Answer = form =>
                {
                    // The flag keeps any true InvokeRequired seen across all dialogs.
                    offThread |= form.InvokeRequired;
                    var message = form.Controls.OfType<Label>().FirstOrDefault();
                    // For a DialogFrm, the label's preferred height at its own width exceeds its
                    // height when the text does not fit.
                    cut |= form is DialogFrm && message.GetPreferredSize(new System.Drawing.Size(message.Width, 0)).Height > message.Height;
                    if (form.Text != "Zapisz transzę")
                        return false;
                    var types = form.Controls.OfType<ComboBox>().Single(box => box.FindString("SOLNONIX") >= 0);
                    // FindString returns -1 when DORMELIA is not listed, and Math.Max raises that
                    // to 0. So a Solnonix 3.2 result saves as the first type listed, and the 2.1
                    // result saves as DORMELIA.
                    types.SelectedIndex = Math.Max(0, types.FindString("DORMELIA"));
                    // The editable combo takes the file name.
                    form.Controls.OfType<ComboBox>().Single(box => box.DropDownStyle == ComboBoxStyle.DropDown).Text = saved.Dequeue();
                    form.Controls.OfType<Button>().Single(button => button.Text == "Save").PerformClick();
                    return true;
                };
                var queue = ui.Show(new DownloadFrm());
                var grid = Ui.Find<DataGridView>(queue, "JobsGrid");
                var wizard = (WizardControl)queue.Controls[0];
                foreach (var description in descriptions)
                {
                    grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(row => ((DataRowView)row.DataBoundItem)["description"].Equals(description)).Cells[0];
                    wizard.NextButton.PerformClick();
                    ui.WaitFor(() => wizard.SelectedIndex == 2);
                    // The handler is private, so it is invoked with a null sender and null
                    // arguments.
                    typeof(DownloadFrm).GetMethod("BtnGetRepeat_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(queue, new object[] { null, null });
                    wizard.BackButton.PerformClick();
                }

                Assert.False(offThread);
                Assert.False(cut);
                Assert.Contains(ui.Seen, s => s.StartsWith("DormeliaFrm"));
            });
            // no order was done, so each repeat batch holds them all
            Assert.All(paths.Take(2), path => Assert.Equal(3, new CALRAZO.Protocols.Solnonix_3_2.Protocol().GetInputProtocolReport(new StringReader(File.ReadAllText(path))).OrderCount));
            // The 2.1 batch saved as DORMELIA must begin with its header.
            Assert.StartsWith("#OperationType;", File.ReadAllText(paths[2]));
        }
    }
}
