/*
 * Tests that the Sabar2 upload form takes Solnonix batches of several versions and that each job's
 * result and repeat file can then be downloaded. UploadAndDownload drives the form on the UI
 * thread through Ui.Run. It types a unique description, optionally ticks the differential box, and
 * presses Next. It then waits for the finish button to read "OK" and fetches the job by that
 * description through JobQueueTests.Download. The differential test first stores a baseline batch
 * with JobQueueTests.Upload, so the second upload is compared against it.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CALRAZO.Tests.Protocols;
using Crownwood.Magic.Controls;
using Sabar2;
using Xunit;

namespace CALRAZO.Tests.Sabar2
{
    /// <summary>
    /// xUnit never runs test classes in the same named collection in parallel, so these uploads do
    /// not overlap with other Sabar2 tests.
    /// </summary>
    [Collection("Sabar2")]
    public class SolnonixTests
    {
        /// <summary>
        /// Opens the document in the upload wizard, which validates it, uploads it, with the
        /// differential flag if asked, and downloads the job's result.
        /// </summary>
        private static DownloadController UploadAndDownload(string document, bool differential)
        {
            // The Guid makes the description unique, so Download finds this upload's job and not
            // one left over from an earlier run.
            var description = "Transza " + Guid.NewGuid();
            Ui.Run(ui =>
            {
                var upload = ui.Show(new UploadFrm(document, "transza.xml", false));
                Ui.Find<TextBox>(upload, "DescriptionTxb").Text = description;
                if (differential)
                {
                    // offered for Solnonix 2.1, which is sent as Debts V21
                    var diff = Ui.Find<CheckBox>(upload, "ChbDiff");
                    // The test fails here if the form does not offer the flag for this document,
                    // rather than silently uploading without it.
                    Assert.True(diff.Visible);
                    diff.Checked = true;
                }

                // The wizard is taken as the form's first control; clicking Next starts the
                // upload, and WaitFor blocks until the finish button shows "OK".
                var wizard = (WizardControl)upload.Controls[0];
                wizard.NextButton.PerformClick();
                ui.WaitFor(() => wizard.ButtonFinishText == "OK");
            });

            // This runs only after Ui.Run has returned, so the job the download looks for has
            // already been queued.
            var controller = JobQueueTests.Download(description);
            return controller;
        }

        [Fact]
        public void Solnonix31FileUploadsAndItsResultDownloadsWithItsCounts()
        {
            var report = UploadAndDownload(Solnonix31Tests.Input, false).GetOrderReport();

            // All three counts are compared in one assertion as nullable ints, so a mismatch shows
            // every count at once: three orders, none succeeded and three failed.
            Assert.Equal(new int?[] { 3, 0, 3 }, new[] { report.OrderCount, report.SuccessCount, report.FailCount });
        }

        /// <summary>
        /// Solnonix 1.1 counts the responses, 1.2 and 2.1 read the counts that the result writes.
        /// </summary>
        [Fact]
        public void Solnonix11To21FilesUploadAndTheirResultsDownloadWithTheirCountsAndRepeatBatches()
        {
            foreach (var batch in new[] { Tuple.Create(Solnonix11Tests.Input, "1.1"), Tuple.Create(Solnonix12Tests.Input, "1.2"), Tuple.Create(Solnonix21Tests.Input, "2.1") })
            {
                var controller = UploadAndDownload(batch.Item1, false);
                var report = controller.GetOrderReport();

                Assert.Equal(new int?[] { 3, 0, 3 }, new[] { report.OrderCount, report.SuccessCount, report.FailCount });
                // The repeat file is parsed by the protocol for the batch's own version and must
                // hold three orders, as many as failed here.
                Assert.Equal(3, new CALRAZO.Protocols.ProtocolFactory().CreateProtocol("SOLNONIX", batch.Item2, null).GetInputProtocolReport(new StringReader(controller.GetRepeat(null))).OrderCount);
            }
        }

        [Fact]
        public void Solnonix21UploadWithTheDifferentialFlagGetsTheDifferenceFromTheLastBatch()
        {
            // {0} is the case ID and {1} is the arrears amount.
            const string obligation = "<CaseObligation><ID>o-{0}</ID><PaymentDate>2024-01-10</PaymentDate><CallSent>2024-02-10</CallSent><Arrears><Amount>{1}</Amount></Arrears></CaseObligation>";
            // Baseline batch: c1 owes 100 and c2 owes 200, uploaded directly without the form.
            var last = ProtocolFactory.CreateProtocol(Solnonix21Tests.Batch(Solnonix21Tests.Case("c1", string.Format(obligation, "c1", 100)), Solnonix21Tests.Case("c2", string.Format(obligation, "c2", 200))));
            JobQueueTests.Upload(last, "Migawka " + Guid.NewGuid());

            // The new batch changes c1 to 150, adds c3 and leaves out c2.
            var controller = UploadAndDownload(Solnonix21Tests.Batch(Solnonix21Tests.Case("c1", string.Format(obligation, "c1", 150)), Solnonix21Tests.Case("c3", string.Format(obligation, "c3", 300))), true);

            // Single throws unless each service order wraps exactly one element.
            var orders = XDocument.Parse(controller.Document).Root.Element("ServiceOrders").Elements().Select(order => order.Elements().Single());
            // The expected array also fixes the order: additions first, then updates, then
            // removals.
            Assert.Equal(new[] { "AddCase c3", "UpdateCase c1", "RemoveCase c2" }, orders.Select(order => order.Name + " " + order.Descendants("ID").First().Value).ToArray());
        }
    }
}
