/*
 * Drives the Sabar2 Windows Forms program through the Ui helper, which shows forms, records what
 * appeared in Seen, waits for conditions and can answer dialogs through Answer. Tests then check
 * the effects on the static Program.Settings, Program.Service and ProtocolFactory. The tests
 * belong to the Sabar2 collection, which xUnit never runs in parallel with itself, because they
 * change this shared static state. Each test that changes it sets it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml;
using CALRAZO.Tests.Protocols;
using Crownwood.Magic.Controls;
using Sabar2;
using Xunit;

namespace CALRAZO.Tests.Sabar2
{
    [Collection("Sabar2")]
    public class FormsTests
    {
        [Fact]
        public void MainWindowOpensAndTheCommandLineUploadsAFile()
        {
            // A uniquely named temporary file holds the Solnonix32Tests input, so it can be passed
            // on the command line.
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(path, Solnonix32Tests.Input);

            Ui.Run(ui =>
            {
                // With no arguments the program's main form is MainFrm.
                Assert.IsType<MainFrm>(ui.Show(Program.CreateMainForm(new string[0])));

                // without a file the upload wizard asks for one at once
                ui.Show(new UploadFrm());
                Assert.Contains(ui.Seen, s => s.Contains("Wybierz plik transzy"));

                // A path followed by /upload opens the upload wizard on that file. The test waits
                // until the finish button reads OK, which marks the end of the upload, and then
                // looks for the acceptance text.
                var upload = ui.Show(Program.CreateMainForm(new[] { path, "/upload" }));
                var wizard = (WizardControl)upload.Controls[0];
                ui.WaitFor(() => wizard.ButtonFinishText == "OK");
                Assert.Contains("Transza została przyjęta", Ui.Describe(upload));

                // The jobs grid of the download form is expected to list at least one job.
                Assert.NotEmpty(Ui.Find<DataGridView>(ui.Show(new DownloadFrm()), "JobsGrid").Rows);
            });
        }

        [Fact]
        public void SettingsDialogSavesTheProxyAndDefaultProtocolThatTheProgramThenUses()
        {
            // Port 0 lets the system pick a free port. The continuation returns the first line
            // sent by the first client, which is the request line a proxy would receive.
            var proxy = new TcpListener(IPAddress.Loopback, 0);
            proxy.Start();
            var request = proxy.AcceptTcpClientAsync().ContinueWith(accepted =>
            {
                using (var client = accepted.Result)
                    return new StreamReader(client.GetStream()).ReadLine();
            });
            // The service URL is changed below, so the current one is kept to be put back.
            var url = Program.Settings.ServiceUrl;
            try
            {
                Ui.Run(ui =>
                {
                    var settings = ui.Show(new SettingsFrm());
                    Ui.Find<CheckBox>(settings, "ProxyChb").Checked = true;
                    Ui.Find<TextBox>(settings, "ProxyEdt").Text = "127.0.0.1";
                    // The proxy port is the one the listener was actually given.
                    Ui.Find<NumericUpDown>(settings, "ProxyPortNum").Value = ((IPEndPoint)proxy.LocalEndpoint).Port;
                    Ui.Find<ComboBox>(settings, "defaultProtocolVersionCmb").SelectedItem = "1.1";
                    // The Save button is found by its text inside the dialog's flow panels; the
                    // ampersand marks its access key.
                    settings.Controls.OfType<FlowLayoutPanel>().SelectMany(panel => panel.Controls.OfType<Button>()).Single(b => b.Text == "&Zapisz").PerformClick();
                    Assert.Equal(DialogResult.OK, settings.DialogResult);
                });
                // a document that no format reads is taken as the default protocol, and refused
                var unread = ProtocolFactory.CreateProtocol("not a batch");
                Assert.Equal("1.1", unread.Protocol.ProtocolInfo.Version);
                // Validating the unreadable text throws an XmlException and leaves the validation
                // result invalid.
                Assert.Throws<XmlException>(() => unread.Validate());
                Assert.False(unread.ValidationResult.IsValid);

                // a loopback address bypasses any proxy, so the service is named by a host that only a proxy could reach; the
                // proxy here closes after the request line, which fails the log-in with a WebException or, as Mono may, an IOException
                Program.Settings.ServiceUrl = "http://registry.test/";
                Assert.ThrowsAny<Exception>(() => new ServiceClient().Login("jan", "jan123"));
                // The absolute URI in the request line shows the request went through the proxy,
                // as HTTP requests to a proxy carry the full address.
                Assert.Equal("POST http://registry.test/login HTTP/1.1", request.Result);
            }
            finally
            {
                // The listener is stopped and the proxy, service URL and default protocol version
                // are reset for the tests that follow.
                proxy.Stop();
                Program.Settings.UseProxy = false;
                Program.Settings.ServiceUrl = url;
                Program.Settings.DefaultProtocolVersion = "3.2";
            }
        }

        /// <summary>
        /// Choosing only another default protocol enables Save, and the saved choice is the program's.
        /// </summary>
        [Fact]
        public void SettingsDialogSavesADefaultProtocolChosenAlone()
        {
            try
            {
                Ui.Run(ui =>
                {
                    var settings = ui.Show(new SettingsFrm());
                    var save = settings.Controls.OfType<FlowLayoutPanel>().SelectMany(panel => panel.Controls.OfType<Button>()).Single(b => b.Text == "&Zapisz");
                    Ui.Find<ComboBox>(settings, "defaultProtocolCmb").SelectedItem = "DORMELIA";
                    Assert.True(save.Enabled);
                    save.PerformClick();
                });
                // After saving, the default protocol is DORMELIA and the default version is one of
                // those the factory lists for it.
                Assert.Equal("DORMELIA", Program.Settings.DefaultProtocol);
                Assert.Contains(Program.Settings.DefaultProtocolVersion, ProtocolFactory.Protocols["DORMELIA"]);
            }
            finally
            {
                // The default protocol and version are reset to SOLNONIX 3.2 for the other tests.
                Program.Settings.DefaultProtocol = "SOLNONIX";
                Program.Settings.DefaultProtocolVersion = "3.2";
            }
        }

        /// <summary>
        /// A saved proxy that asks for no log-in leaves the settings dialog valid.
        /// </summary>
        [Fact]
        public void SettingsDialogTakesASavedProxyWithoutLogIn()
        {
            var settings = Program.Settings;
            // The whole Settings object is swapped for one whose proxy connection string has a
            // server and port but no user or password. The original object is put back afterwards.
            Program.Settings = new global::Sabar2.Properties.Settings { UseProxy = true, ProxyConnectionString = "Server=127.0.0.1;Port=8080" };
            try
            {
                Ui.Run(ui => Assert.True(ui.Show(new SettingsFrm()).ValidateChildren()));
            }
            finally
            {
                Program.Settings = settings;
            }
        }

        /// <summary>
        /// Saved where no settings were before, the settings left untouched are read after a restart as their defaults.
        /// </summary>
        [Fact]
        public void SavedSettingsKeepTheUntouchedOnesAtTheirDefaults()
        {
            var data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            // XDG_DATA_HOME points at a new empty temporary directory, so settings saved earlier
            // are not found. The directory is removed with its contents afterwards.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", path);
            try
            {
                new global::Sabar2.Properties.Settings { UseProxy = true }.Save();
                var restarted = new global::Sabar2.Properties.Settings();
                // Only UseProxy was set before saving, so a fresh Settings is expected to read the
                // default service URL and DORMELIA operation.
                Assert.Equal(new[] { "http://localhost:8080/", "ADD" }, new[] { restarted.ServiceUrl, restarted.DormeliaOperation });
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
                Directory.Delete(path, true);
            }
        }

        [Fact]
        public void FileViewScrollsAWheelNotchByTheSystemsLinesAndAPageDownWithTheSelectionUpToTheLastLine()
        {
            Ui.Run(ui =>
            {
                var viewer = (XmlViewer)ui.Show(new FileViewFrm("long.txt", string.Join("\n", Enumerable.Range(1, 100)))).Controls[0];
                // The On* handlers of Control are protected, so they are invoked by reflection to
                // raise events without real input.
                Action<string, EventArgs> raise = (name, e) => typeof(Control).GetMethod(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(viewer, new object[] { e });

                // A wheel delta of -120 is one notch down. The click near the top left then
                // selects the top visible line, whose index must equal the system's lines per
                // notch.
                raise("OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 1, 0));
                Assert.Equal(SystemInformation.MouseWheelScrollLines, viewer.SelectedIndex);

                // the view follows the selection a page on, which stops at the last line
                viewer.SelectedIndex = 0;
                raise("OnKeyUp", new KeyEventArgs(Keys.PageDown));
                // Starting from index 0, the index after one PageDown gives the page length.
                var page = viewer.SelectedIndex;
                raise("OnKeyUp", new KeyEventArgs(Keys.PageDown));
                raise("OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 1, 0));
                // After a second PageDown the click selects the new top line. The selection, two
                // pages on, must lie within the page that starts there.
                Assert.InRange(2 * page, viewer.SelectedIndex, viewer.SelectedIndex + page - 1);
                viewer.SelectedIndex = 97;
                raise("OnKeyUp", new KeyEventArgs(Keys.PageDown));
                // From 97, a PageDown stops at 99, the last line.
                Assert.Equal(99, viewer.SelectedIndex);
            });
        }

        [Fact]
        public void UploadWizardValidatesShowsTheFileLogsInAndUploads()
        {
            var service = Program.Service;
            // A fresh ServiceClient replaces the program's service for this test, and the previous
            // one is restored in finally.
            Program.Service = new ServiceClient();
            try
            {
                Ui.Run(ui =>
                {
                    // Changing the information type of the third order makes the file invalid. The
                    // error dialog gives its position as Linia 5, and the wizard cannot go on.
                    var invalid = ui.Show(new UploadFrm(Solnonix32Tests.Input.Replace(@"ID=""c3"" informationType=""Case""", @"ID=""c3"" informationType=""Debt"""), "bad.xml", false));
                    Assert.Contains(ui.Seen, s => s.StartsWith("DialogFrm") && s.Contains("Linia: 5; Pozycja: "));
                    Assert.False(((WizardControl)invalid.Controls[0]).NextButton.Enabled);

                    // The first password is wrong and the second is right, so log-in must be tried
                    // twice.
                    var passwords = new Queue<string>(new[] { "wrong", "jan123" });
                    // Answer handles a question dialog by choosing Yes. It handles a log-in form
                    // by filling its second and third text boxes and clicking its first button.
                    // The click is posted with BeginInvoke so it runs once the form is processing
                    // messages. The callback returns true only for the forms it handled.
                    ui.Answer = form =>
                    {
                        if (form.Text == "Pytanie")
                            form.DialogResult = DialogResult.Yes;
                        else if (form is LoginForm)
                        {
                            var fields = form.Controls.OfType<TextBox>().ToList();
                            fields[1].Text = "jan";
                            fields[2].Text = passwords.Dequeue();
                            form.BeginInvoke((Action)form.Controls.OfType<Button>().First().PerformClick);
                        }

                        return form.Text == "Pytanie" || form is LoginForm;
                    };
                    var upload = ui.Show(new UploadFrm(Solnonix32Tests.Input, "transza.xml", false));
                    Ui.Find<Button>(upload, "InputOpenBtn").PerformClick();
                    // Opening the input shows the file in a file view form named after it.
                    Assert.Contains(ui.Seen, s => s.StartsWith("FileViewFrm: transza.xml lines: 7"));

                    Ui.Find<TextBox>(upload, "DescriptionTxb").Text = "Transza testowa";
                    var wizard = (WizardControl)upload.Controls[0];
                    wizard.NextButton.PerformClick();
                    ui.WaitFor(() => wizard.ButtonFinishText == "OK");
                    // The failed first log-in shows its error text, and the empty queue proves
                    // both passwords were used.
                    Assert.Contains(ui.Seen, s => s.Contains("Błąd logowania"));
                    Assert.Empty(passwords);
                });

                // Once the wizard has finished, refreshing the jobs must show a queued job with
                // the description typed in.
                Program.Service.RefreshJobs();
                Assert.Contains(Program.Service.JobsDataSet.Queue.Rows.Cast<DataRow>(), row => row["description"].Equals("Transza testowa"));
            }
            finally
            {
                Program.Service = service;
            }
        }
    }
}
