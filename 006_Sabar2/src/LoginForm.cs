/*
 * Asks for the service address, user name and password, filling in the address from the settings
 * and the user from Program.Service. The log-in button stores the address in the settings and
 * tries Program.Service.Login. On success it saves the settings and closes with OK; a rejected
 * login or an exception shows a message and leaves the dialog open. The static Login shows the
 * form modally and reports whether it closed with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Sabar2
{
    /// <summary>
    /// Logs Program.Service in to the service at the address given, which the settings keep.
    /// </summary>
    public class LoginForm : Form
    {
        private readonly TextBox _serviceTxb = new TextBox { Location = new Point(90, 12), Size = new Size(230, 20) };
        private readonly TextBox _userTxb = new TextBox { Location = new Point(90, 40), Size = new Size(230, 20) };
        private readonly TextBox _passwordTxb = new TextBox { Location = new Point(90, 68), Size = new Size(230, 20), UseSystemPasswordChar = true };

        public LoginForm()
        {
            Text = "Logowanie";
            ClientSize = new Size(335, 135);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            var loginBtn = new Button { Text = "&Zaloguj", Location = new Point(164, 100) };
            var cancelBtn = new Button { Text = "Anuluj", Location = new Point(245, 100), DialogResult = DialogResult.Cancel };
            loginBtn.Click += LoginBtn_Click;
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Serwis:", Location = new Point(12, 15), AutoSize = true }, _serviceTxb,
                new Label { Text = "Login:", Location = new Point(12, 43), AutoSize = true }, _userTxb,
                new Label { Text = "Hasło:", Location = new Point(12, 71), AutoSize = true }, _passwordTxb,
                loginBtn, cancelBtn
            });
            // Enter runs the log-in handler, and Escape closes the dialog with Cancel.
            AcceptButton = loginBtn;
            CancelButton = cancelBtn;
            _serviceTxb.Text = Program.Settings.ServiceUrl;
            _userTxb.Text = Program.Service.UserName;
        }

        /// <summary>
        /// Returns whether the user is logged in when the dialog closes.
        /// </summary>
        public static bool Login(IWin32Window owner)
        {
            using (var form = new LoginForm())
                return form.ShowDialog(owner) == DialogResult.OK;
        }

        private void LoginBtn_Click(object sender, EventArgs e)
        {
            // The address is stored before Login is called, so a failed attempt still leaves it in
            // Program.Settings, though only a successful one saves the settings.
            Program.Settings.ServiceUrl = _serviceTxb.Text;
            try
            {
                if (Program.Service.Login(_userTxb.Text, _passwordTxb.Text))
                {
                    Program.Settings.Save();
                    // Setting DialogResult closes the modal form, which makes Login return true.
                    DialogResult = DialogResult.OK;
                }
                else
                    MessageBox.Show(this, "Niepoprawny login lub hasło.", "Błąd logowania", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // A connection error shows the exception's message, and the dialog stays open for
                // another try.
                MessageBox.Show(this, ex.Message, "Błąd połączenia", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
