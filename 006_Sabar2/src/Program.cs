using System;
using System.IO;
using System.Windows.Forms;

namespace Sabar2
{
    public static class Program
    {
        public static ServiceClient Service { get; set; }

        public static WaitFrm WaitForm { get; set; }

        public static Properties.Settings Settings { get; set; }

        /// <summary>
        /// With a file argument the upload wizard opens that file, and a second argument asks for
        /// its upload; with none the main window opens.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Settings = Properties.Settings.Default;
            Service = new ServiceClient();
            WaitForm = new WaitFrm();
            Application.Run(CreateMainForm(args));
        }

        public static Form CreateMainForm(string[] args)
        {
            if (args.Length == 0)
                return new MainFrm();

            // The upload needs a log-in; without one the wizard stays on the file page.
            var upload = args.Length > 1 && (Service.IsLoged || LoginForm.Login(null));
            return new UploadFrm(File.ReadAllText(args[0]), args[0], upload);
        }
    }
}
