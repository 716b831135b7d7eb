using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Sabar2;
using Xunit;

namespace CALRAZO.Tests.Sabar2
{
    [CollectionDefinition("Sabar2")]
    public class Sabar2Collection : ICollectionFixture<Sabar2Fixture>
    {
    }

    /// <summary>
    /// Starts the registry service stand-in on a free loopback port, its jobs waiting two seconds,
    /// and points the program's settings at it.
    /// </summary>
    public class Sabar2Fixture
    {
        public Sabar2Fixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            new Thread(() => RegistryService.Program.Main(new[] { port.ToString(), "2" })) { IsBackground = true }.Start();

            Program.Settings = global::Sabar2.Properties.Settings.Default;
            // Mono's settings provider does not reset, so each setting is set back to its default
            foreach (SettingsProperty setting in Program.Settings.Properties)
                Program.Settings[setting.Name] = TypeDescriptor.GetConverter(setting.PropertyType).ConvertFromInvariantString((string)setting.DefaultValue);
            Program.Settings.ServiceUrl = "http://127.0.0.1:" + port + "/";
            Program.Service = new ServiceClient();
            for (var tries = 0; ; tries++)
            {
                try
                {
                    Assert.True(Program.Service.Login("jan", "jan123"));
                    break;
                }
                catch (WebException) when (tries < 50)
                {
                    Thread.Sleep(100);
                }
            }
        }
    }

    /// <summary>
    /// Runs forms on the one thread that shows them. Every other form that they open is
    /// described in Seen, handed to Answer, and closed unless Answer takes it.
    /// </summary>
    public class Ui
    {
        public readonly List<string> Seen = new List<string>();
        public Func<Form, bool> Answer = form => false;
        private readonly HashSet<Form> _tested = new HashSet<Form>();

        /// <summary>
        /// Mono's forms take one thread that goes on running, so every test runs on it in turn.
        /// </summary>
        private static readonly Lazy<Control> UiThread = new Lazy<Control>(() =>
        {
            var started = new ManualResetEventSlim();
            Control control = null;
            var thread = new Thread(() =>
            {
                control = new Control();
                control.CreateControl();
                started.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            started.Wait();
            return control;
        });

        public static void Run(Action<Ui> test)
        {
            Exception error = null;
            UiThread.Value.Invoke((Action)(() =>
            {
                var ui = new Ui();
                var timer = new System.Windows.Forms.Timer { Interval = 200 };
                timer.Tick += (sender, e) => ui.Handle();
                timer.Start();
                try
                {
                    Program.WaitForm = new WaitFrm();
                    test(ui);
                }
                catch (Exception e)
                {
                    error = e;
                }
                finally
                {
                    timer.Stop();
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                }
            }));
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public T Show<T>(T form) where T : Form
        {
            _tested.Add(form);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public void WaitFor(Func<bool> condition)
        {
            for (var end = DateTime.Now.AddSeconds(20); !condition(); Thread.Sleep(20))
            {
                Assert.True(DateTime.Now < end, "timed out; seen: " + string.Join(" / ", Seen));
                Application.DoEvents();
            }
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static string Describe(Control control)
        {
            var viewer = control as XmlViewer;
            return (viewer != null ? "lines: " + viewer.LinesCount : control.Text) + " " + string.Join(" ", control.Controls.Cast<Control>().Select(Describe));
        }

        /// <summary>
        /// Takes the dialog opened last, which is the one on top.
        /// </summary>
        private void Handle()
        {
            var form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && !_tested.Contains(f) && !(f is WaitFrm));
            if (form == null)
                return;

            Seen.Add(form.GetType().Name + ": " + Describe(form));
            if (!Answer(form))
                form.Close();
        }
    }
}
