/*
 * Opens a small fixed window with three buttons: the upload wizard, the job queue and the
 * settings. Each button shows a modal child form and disposes of it when it closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sabar2
{
    /// <summary>
    /// The main window: sends a batch, opens the job queue (after a log-in) and the settings.
    /// </summary>
    public class MainFrm : Form
    {
        public MainFrm()
        {
            Text = "Sabar2";
            ClientSize = new Size(260, 150);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            AddButton("&Wyślij transzę", 12, (sender, e) => ShowForm(new UploadFrm()));
            AddButton("&Kolejka zleceń", 54, (sender, e) =>
            {
                // When the service is already logged in, || skips the login dialog; otherwise the
                // queue opens only if that dialog ends with OK.
                if (Program.Service.IsLoged || LoginForm.Login(this))
                    ShowForm(new DownloadFrm());
            });
            AddButton("&Ustawienia", 96, (sender, e) => ShowForm(new SettingsFrm()));
        }

        private void AddButton(string text, int top, EventHandler click)
        {
            var button = new Button { Text = text, Location = new Point(20, top), Size = new Size(220, 32) };
            button.Click += click;
            Controls.Add(button);
        }

        private void ShowForm(Form form)
        {
            // The using block disposes of the child form once ShowDialog returns.
            using (form)
                form.ShowDialog(this);
        }
    }
}
