using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using CALRAZO.Tests.Protocols;
using Crownwood.Magic.Controls;
using Sabar2;
using Sabar2.Protocols;
using Siddin.Proxy.DataTypes;
using Xunit;

namespace CALRAZO.Tests.Sabar2
{
    [Collection("Sabar2")]
    public class NajariDorvitecTests
    {
        /// <summary>
        /// Each file opens in the upload wizard as its format and is converted to Solnonix 2.1 and
        /// validated; both differential-batch options are on and locked, the view button shows the
        /// converted data, and the upload is executed as the difference from the user's last batch.
        /// </summary>
        [Fact]
        public void NajariAndDorvitecFilesUploadAsAnExecutedDifferentialBatch()
        {
            foreach (var file in new[] { Tuple.Create(NajariTests.Input, "5260001252"), Tuple.Create(DorvitecTests.Input, "80051412345") })
            {
                // the user's last batch holds a case that the file lacks
                var last = ProtocolFactory.CreateProtocol(Solnonix21Tests.Batch(Solnonix21Tests.Case("c9", "<CaseObligation><ID>o9</ID><PaymentDate>2024-01-10</PaymentDate><CallSent>2024-02-10</CallSent><Arrears><Amount>10</Amount></Arrears></CaseObligation>")));
                JobQueueTests.Upload(last, "Migawka " + Guid.NewGuid());

                var description = "Transza " + Guid.NewGuid();
                Ui.Run(ui =>
                {
                    var cells = new List<string>();
                    // the grids of the view's tabs, each shown in turn
                    ui.Answer = form =>
                    {
                        var tabs = form is InputViewFrm ? form.Controls.OfType<TabControl>().Single() : new TabControl();
                        foreach (TabPage page in tabs.TabPages)
                        {
                            tabs.SelectedTab = page;
                            Application.DoEvents();
                            cells.AddRange(page.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>().SelectMany(row => row.Cells.Cast<DataGridViewCell>()).Select(cell => Convert.ToString(cell.Value)));
                        }

                        return false;
                    };
                    var upload = ui.Show(new UploadFrm(file.Item1, "transza.csv", false));
                    var diff = Ui.Find<CheckBox>(upload, "ChbDiff");
                    var execute = Ui.Find<CheckBox>(upload, "ChbExecuteDiff");
                    Assert.Equal(new[] { true, false, true, false }, new[] { diff.Checked, diff.Enabled, execute.Checked, execute.Enabled });

                    Ui.Find<Button>(upload, "InputViewBtn").PerformClick();
                    Assert.Contains(ui.Seen, s => s.StartsWith("InputViewFrm") && s.Contains("CaseObligation"));
                    Assert.Contains(file.Item2, cells);

                    Ui.Find<TextBox>(upload, "DescriptionTxb").Text = description;
                    var wizard = (WizardControl)upload.Controls[0];
                    wizard.NextButton.PerformClick();
                    ui.WaitFor(() => wizard.ButtonFinishText == "OK");
                });

                var controller = JobQueueTests.Download(description);
                Assert.Equal(ProtocolEnum.Debts, controller.ProtocolType);
                var report = controller.GetOrderReport();
                Assert.Equal(new int?[] { 3, 0, 3 }, new[] { report.OrderCount, report.SuccessCount, report.FailCount });
                var responses = XDocument.Parse(controller.Document).Root.Element("ServiceResponses").Elements().Select(response => response.Elements().Single().Name.LocalName);
                Assert.Equal(new[] { "AddCase", "AddCase", "RemoveCase" }, responses.ToArray());

                // the result saves as any 2.1 result, but not in the file's format: nothing converts it back
                Assert.Equal(new[] { ProtocolsEnum.SOLNONIX, ProtocolsEnum.DORMELIA, ProtocolsEnum.LORBETEC }, ProtocolFactory.CreateProtocol(controller.Document, controller.ProtocolType, ProtocolVersionEnum.V21).SupportedProtocols);
            }
        }
    }
}
