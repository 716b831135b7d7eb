using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CALRAZO.Tests.Protocols;
using Sabar2;
using Sabar2.Protocols;
using Siddin.Proxy.DataTypes;
using Xunit;

namespace CALRAZO.Tests.Sabar2
{
    /// <summary>
    /// Dormelia 2.0 is read and written in the Polish culture.
    /// </summary>
    [Collection("Sabar2")]
    public class Lorbetec10Dormelia20Tests
    {
        /// <summary>
        /// Each file is taken as its format, converted to Solnonix 2.1, validated and uploaded as
        /// Debts V21; its result downloads with its counts, and saves as LORBETEC or DORMELIA.
        /// </summary>
        [Fact]
        public void Lorbetec10AndDormelia20FilesConvertValidateAndUpload()
        {
            var culture = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
            try
            {
                foreach (var batch in new[] { Tuple.Create(Lorbetec10Tests.Input, ProtocolsEnum.LORBETEC, 3), Tuple.Create(Dormelia20Tests.Input, ProtocolsEnum.DORMELIA, 9) })
                {
                    var protocol = ProtocolFactory.CreateProtocol(batch.Item1);
                    Assert.Equal(batch.Item2, protocol.ProtocolType);
                    Assert.True(protocol.Validate().IsValid);
                    protocol.Process();
                    Assert.True(protocol.ValidationResult.IsValid);
                    Assert.NotEmpty(protocol.SolnonixDataSet.Tables);

                    var description = batch.Item2 + " " + Guid.NewGuid();
                    JobQueueTests.Upload(protocol, description);
                    var controller = JobQueueTests.Download(description);
                    Assert.Equal(ProtocolEnum.Debts, controller.ProtocolType);
                    var report = controller.GetOrderReport();
                    Assert.Equal(new int?[] { batch.Item3, 0, batch.Item3 }, new[] { report.OrderCount, report.SuccessCount, report.FailCount });

                    if (batch.Item2 == ProtocolsEnum.LORBETEC)
                    {
                        var path = Path.GetTempFileName();
                        ProtocolFactory.CreateProtocol(ProtocolsEnum.LORBETEC, controller.Document).SaveToFile(path, ProtocolsEnum.LORBETEC);
                        var csv = new StringWriter();
                        new CALRAZO.Protocols.Lorbetec_1_0.Protocol(null).ConvertSolnonixToOutput(new StringReader(controller.Document), csv);
                        Assert.Equal(csv.ToString(), File.ReadAllText(path));
                    }
                    else
                    {
                        var path = Path.GetTempFileName();
                        Ui.Run(ui => ProtocolFactory.CreateProtocol(ProtocolsEnum.DORMELIA, controller.Document).SaveToFile(path, ProtocolsEnum.DORMELIA));
                        // each response names its order, so each service order saves as its failed line (the failed GetCases holds no case)
                        Assert.Equal(new[] { "ADD c1 F", "UPD c2 F", "RMV c3 F", "SSP o4 F", "USP o4 F", "ADO o5 F", "UPO o6 F", "RMO o7 F" },
                            File.ReadAllLines(path).Skip(1).Select(line => line.Split(';')).Select(columns => columns[0] + " " + columns[2] + columns[26] + " " + columns[41]));
                    }
                }
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Saved from the job queue as DORMELIA, a result's orders that DORMELIA leaves out are
        /// shown in the save's warning.
        /// </summary>
        [Fact]
        public void DormeliaSaveWarnsOfTheOrdersLeftOut()
        {
            var controller = new DownloadController();
            typeof(DownloadController).GetField("_protocol", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(controller, ProtocolFactory.CreateProtocol(Dormelia20Tests.ServiceOutput, ProtocolEnum.Debts, ProtocolVersionEnum.V21));
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".csv");
            Ui.Run(ui =>
            {
                // the save dialog is answered with DORMELIA, the second type, and a new file
                ui.Answer = form =>
                {
                    if (form.Text != "Zapisz transzę")
                        return false;
                    var boxes = form.Controls.OfType<ComboBox>().ToList();
                    boxes[0].SelectedIndex = 1;
                    boxes[1].Text = path;
                    form.AcceptButton.PerformClick();
                    return true;
                };
                controller.SaveFile(ui.Show(new Form()), Dormelia20Tests.ServiceOutput);
                Assert.Contains(ui.Seen, s => s.StartsWith("DialogFrm") && s.Contains("Podczas zapisu pliku pojawiły się") && s.Contains("Zlecenie z identyfikatorem ID (GUID) nie jest obsługiwane."));
            });
            Assert.Equal(3, File.ReadAllLines(path).Length);
        }

        /// <summary>
        /// A 2.1 result saves as LORBETEC or DORMELIA (not DORMELIA 1.2, which is read only, even
        /// when it is the default version); DORMELIA writes the cases of a GetCases response as the
        /// operation chosen in DormeliaFrm.
        /// </summary>
        [Fact]
        public void Solnonix21ResultSavesAsDormeliaThroughDormeliaFrm()
        {
            var result = ProtocolFactory.CreateProtocol(Dormelia20Tests.CasesOutput, ProtocolEnum.Debts, ProtocolVersionEnum.V21);
            Assert.Equal(new[] { ProtocolsEnum.SOLNONIX, ProtocolsEnum.DORMELIA, ProtocolsEnum.LORBETEC }, result.SupportedProtocols);
            Assert.Equal(new[] { ProtocolsEnum.SOLNONIX }, ProtocolFactory.CreateProtocol(Solnonix12Tests.Output, ProtocolEnum.Solnonix, ProtocolVersionEnum.Version12).SupportedProtocols);

            var path = Path.GetTempFileName();
            var defaults = new[] { Program.Settings.DefaultProtocol, Program.Settings.DefaultProtocolVersion };
            Program.Settings.DefaultProtocol = "DORMELIA";
            Program.Settings.DefaultProtocolVersion = "1.2";
            try
            {
                Ui.Run(ui =>
                {
                    var culture = CultureInfo.CurrentCulture;
                    CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
                    ui.Answer = form =>
                    {
                        var dormelia = form as DormeliaFrm;
                        if (dormelia == null)
                            return false;
                        Ui.Find<ComboBox>(dormelia, "OperationCmb").SelectedValue = "UPD";
                        Ui.Find<CheckBox>(dormelia, "VerificationChb").Checked = true;
                        dormelia.AcceptButton.PerformClick();
                        return true;
                    };
                    ProtocolFactory.CreateProtocol(ProtocolsEnum.DORMELIA, Dormelia20Tests.CasesOutput).SaveToFile(path, ProtocolsEnum.DORMELIA);
                    CultureInfo.CurrentCulture = culture;
                    Assert.Contains(ui.Seen, s => s.StartsWith("DormeliaFrm"));
                });
            }
            finally
            {
                Program.Settings.DefaultProtocol = defaults[0];
                Program.Settings.DefaultProtocolVersion = defaults[1];
            }

            Assert.Equal(new[] { "UPD^V;LP;c1;ACME", "UPD^V;;c1;" }, File.ReadAllLines(path).Skip(1).Select(line => string.Join(";", line.Split(';').Take(4))).ToArray());
        }

        /// <summary>
        /// A saved operation that DormeliaFrm does not offer, such as an empty one, leaves the first
        /// one chosen.
        /// </summary>
        [Fact]
        public void DormeliaFrmChoosesTheFirstOperationForAnUnknownSavedOne()
        {
            var saved = Program.Settings.DormeliaOperation;
            Program.Settings.DormeliaOperation = "";
            try
            {
                Ui.Run(ui => Assert.Equal("ADD", DormeliaFrm.GetOperationType()));
            }
            finally
            {
                Program.Settings.DormeliaOperation = saved;
            }
        }
    }
}
