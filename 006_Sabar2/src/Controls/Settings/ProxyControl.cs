/*
 * Edits the proxy settings: server and port, whether the proxy needs authentication, whether
 * Windows authentication is used, and the user name, password and domain. The constructor copies
 * Program.Settings into the controls, and Save copies them back. Each checkbox enables the
 * container held in its Tag, and a container that becomes disabled clears its children's error
 * marks. Validating marks empty required fields through errorProvider1. Typing text into a marked
 * box clears its mark, and every edit raises OnPropertyChanged.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Sabar2.Controls.Settings
{
    public class ProxyControl : SettingsControl
    {
        private System.ComponentModel.IContainer components;
        private GroupBox groupBox1;
        private Panel ProxyPnl;
        private CheckBox SspiChb;
        private Label label9;
        private Label label6;
        public TextBox ProxyEdt;
        private CheckBox ProxyChb;
        private NumericUpDown ProxyPortNum;
        private GroupBox ProxyLoginGrp;
        private CheckBox ProxyLoginChb;
        private Panel LoginPnl;
        public TextBox ProxyLoginEdt;
        public TextBox ProxyPasswordEdt;
        private Label ProxyPasswordLbl;
        private Label label10;
        private ErrorProvider errorProvider1;
        private ToolTip toolTip1;
        private Label ProxyDomainLbl;
        public TextBox ProxyDomainEdt;

        public ProxyControl()
        {
            InitializeComponent();
            // The tags are set before the saved values because the Checked assignments below raise
            // CheckedChanged, which reads the tags to enable the matching panels.
            ProxyChb.Tag = ProxyPnl;
            ProxyLoginChb.Tag = ProxyLoginGrp;
            ProxyChb.Checked = Program.Settings.UseProxy;
            ProxyEdt.Text = Program.Settings.Proxy.Server;
            // NumericUpDown throws if the saved port lies outside 1 to 65535.
            ProxyPortNum.Value = Program.Settings.Proxy.Port;
            ProxyLoginChb.Checked = Program.Settings.Proxy.Authenticate;
            // SspiChb starts checked and LoginPnl disabled, so only a saved false changes anything
            // here, and it enables the login panel.
            SspiChb.Checked = Program.Settings.Proxy.Sspi;
            ProxyLoginEdt.Text = Program.Settings.Proxy.UserName;
            ProxyPasswordEdt.Text = Program.Settings.Proxy.Password;
            ProxyDomainEdt.Text = Program.Settings.Proxy.Domain;
        }

        private void ProxyCheckedChanged(object sender, EventArgs e)
        {
            CheckedChanged(sender, e);
        }

        /// <summary>
        /// Shared by ProxyChb and ProxyLoginChb, it sets the Enabled state of the control in the
        /// sender's Tag to match the box. A sender without a Tag only reports the change.
        /// </summary>
        private void CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox checkbox && checkbox.Tag != null)
            {
                if (checkbox.Tag is Control ctrl)
                {
                    ctrl.Enabled = checkbox.Checked;
                }
            }

            OnPropertyChanged();
        }

        private void SspiChb_CheckedChanged(object sender, EventArgs e)
        {
            // While Windows authentication is on, the login fields are disabled and Validating
            // skips them.
            LoginPnl.Enabled = !SspiChb.Checked;
            OnPropertyChanged();
        }

        /// <summary>
        /// Setting e.Cancel keeps focus in the panel. Fields are checked only while the proxy is
        /// on, and the user name and password only when authentication is on without Windows
        /// authentication. Marks set here are removed by Edit_TextChanged or Panel_EnabledChanged,
        /// never by a later run of this method.
        /// </summary>
        private void ProxyControl_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The port is stored in settings here, whatever the checks below decide.
            Program.Settings.Proxy.Port = ProxyPortNum.Value;
            var cancel = false;
            if (ProxyChb.Checked)
            {
                if (ProxyEdt.Text.Length == 0)
                {
                    errorProvider1.SetError(ProxyEdt, "Proszę podać nazwę serwera lub adres IP");
                    cancel = true;
                }

                if (ProxyLoginChb.Checked && !SspiChb.Checked)
                {
                    if (ProxyLoginEdt.Text.Length == 0)
                    {
                        errorProvider1.SetError(ProxyLoginEdt, "Proszę podac nazwę użytkownika");
                        cancel = true;
                    }

                    if (ProxyPasswordEdt.Text.Length == 0)
                    {
                        errorProvider1.SetError(ProxyPasswordEdt, "Prosze podac hasło użytkownika");
                        cancel = true;
                    }
                }
            }

            e.Cancel = cancel;
        }

        /// <summary>
        /// A disabled container drops the error marks of its direct children, since their fields
        /// are no longer checked. The children are listed first, as Mono's ErrorProvider adds its
        /// marks to the container.
        /// </summary>
        private void Panel_EnabledChanged(object sender, EventArgs e)
        {
            if (sender is Control ctrl)
            {
                if (!ctrl.Enabled)
                {
                    foreach (Control control in ctrl.Controls.Cast<Control>().ToList())
                    {
                        errorProvider1.SetError(control, "");
                    }
                }
            }
        }

        private void Edit_TextChanged(object sender, EventArgs e)
        {
            // A mark is cleared only once the box holds text, but every edit reports a change,
            // including edits to the domain box, which is never checked.
            if (sender is TextBox tb && tb.Text.Length > 0)
            {
                errorProvider1.SetError(tb, "");
            }

            OnPropertyChanged();
        }

        public override void Save()
        {
            // Credentials are stored even while the proxy or authentication is off, so the
            // constructor shows them again next time.
            Program.Settings.UseProxy = ProxyChb.Checked;
            Program.Settings.Proxy.Server = ProxyEdt.Text;
            Program.Settings.Proxy.Port = ProxyPortNum.Value;
            Program.Settings.Proxy.Authenticate = ProxyLoginChb.Checked;
            Program.Settings.Proxy.Sspi = SspiChb.Checked;
            Program.Settings.Proxy.UserName = ProxyLoginEdt.Text;
            Program.Settings.Proxy.Password = ProxyPasswordEdt.Text;
            Program.Settings.Proxy.Domain = ProxyDomainEdt.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            groupBox1 = new GroupBox();
            ProxyPnl = new Panel();
            ProxyLoginChb = new CheckBox();
            ProxyLoginGrp = new GroupBox();
            SspiChb = new CheckBox();
            LoginPnl = new Panel();
            ProxyDomainEdt = new TextBox();
            ProxyDomainLbl = new Label();
            ProxyLoginEdt = new TextBox();
            ProxyPasswordEdt = new TextBox();
            ProxyPasswordLbl = new Label();
            label10 = new Label();
            ProxyPortNum = new NumericUpDown();
            label9 = new Label();
            label6 = new Label();
            ProxyEdt = new TextBox();
            ProxyChb = new CheckBox();
            errorProvider1 = new ErrorProvider(components);
            toolTip1 = new ToolTip(components);
            groupBox1.SuspendLayout();
            ProxyPnl.SuspendLayout();
            ProxyLoginGrp.SuspendLayout();
            LoginPnl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)ProxyPortNum).BeginInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).BeginInit();
            SuspendLayout();

            groupBox1.Controls.Add(ProxyPnl);
            groupBox1.Controls.Add(ProxyChb);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(263, 232);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "Proxy";

            ProxyPnl.Controls.Add(ProxyLoginChb);
            ProxyPnl.Controls.Add(ProxyLoginGrp);
            ProxyPnl.Controls.Add(ProxyPortNum);
            ProxyPnl.Controls.Add(label9);
            ProxyPnl.Controls.Add(label6);
            ProxyPnl.Controls.Add(ProxyEdt);
            ProxyPnl.Dock = DockStyle.Fill;
            ProxyPnl.Enabled = false;
            ProxyPnl.Location = new System.Drawing.Point(3, 33);
            ProxyPnl.Name = "ProxyPnl";
            ProxyPnl.Size = new System.Drawing.Size(257, 196);
            ProxyPnl.TabIndex = 1;
            ProxyPnl.EnabledChanged += Panel_EnabledChanged;

            ProxyLoginChb.AutoSize = true;
            ProxyLoginChb.Location = new System.Drawing.Point(9, 56);
            ProxyLoginChb.Name = "ProxyLoginChb";
            ProxyLoginChb.Size = new System.Drawing.Size(178, 17);
            ProxyLoginChb.TabIndex = 20;
            ProxyLoginChb.Text = "Serwer wymaga uwierzytelnienia";
            toolTip1.SetToolTip(ProxyLoginChb, "Zaznacz te opcję, jeżeli Twój serwer proxy wymaga autoryzacji.");
            ProxyLoginChb.UseVisualStyleBackColor = true;
            ProxyLoginChb.CheckedChanged += CheckedChanged;

            ProxyLoginGrp.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ProxyLoginGrp.Controls.Add(SspiChb);
            ProxyLoginGrp.Controls.Add(LoginPnl);
            ProxyLoginGrp.Enabled = false;
            ProxyLoginGrp.Location = new System.Drawing.Point(3, 58);
            ProxyLoginGrp.Name = "ProxyLoginGrp";
            ProxyLoginGrp.Size = new System.Drawing.Size(251, 135);
            ProxyLoginGrp.TabIndex = 19;
            ProxyLoginGrp.TabStop = false;

            SspiChb.AutoSize = true;
            SspiChb.Checked = true;
            SspiChb.CheckState = CheckState.Checked;
            SspiChb.Location = new System.Drawing.Point(6, 21);
            SspiChb.Name = "SspiChb";
            SspiChb.Size = new System.Drawing.Size(170, 17);
            SspiChb.TabIndex = 17;
            SspiChb.Text = "Użyj uwierzytelniania Windows";
            toolTip1.SetToolTip(SspiChb, "Zaznacz tę opcję, jeżeli chcesz uzyć bieżącego konta windows do autoryzacji serwera proxy.");
            SspiChb.UseVisualStyleBackColor = true;
            SspiChb.CheckedChanged += SspiChb_CheckedChanged;

            LoginPnl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            LoginPnl.Controls.Add(ProxyDomainEdt);
            LoginPnl.Controls.Add(ProxyDomainLbl);
            LoginPnl.Controls.Add(ProxyLoginEdt);
            LoginPnl.Controls.Add(ProxyPasswordEdt);
            LoginPnl.Controls.Add(ProxyPasswordLbl);
            LoginPnl.Controls.Add(label10);
            LoginPnl.Enabled = false;
            LoginPnl.Location = new System.Drawing.Point(3, 39);
            LoginPnl.Name = "LoginPnl";
            LoginPnl.Size = new System.Drawing.Size(242, 90);
            LoginPnl.TabIndex = 18;
            toolTip1.SetToolTip(LoginPnl, "Dane logowania do serwera proxy.");
            LoginPnl.EnabledChanged += Panel_EnabledChanged;

            ProxyDomainEdt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ProxyDomainEdt.Location = new System.Drawing.Point(54, 58);
            ProxyDomainEdt.Name = "ProxyDomainEdt";
            ProxyDomainEdt.Size = new System.Drawing.Size(141, 20);
            ProxyDomainEdt.TabIndex = 22;
            toolTip1.SetToolTip(ProxyDomainEdt, "Dane logowania do serwera proxy.");
            ProxyDomainEdt.TextChanged += Edit_TextChanged;

            ProxyDomainLbl.Location = new System.Drawing.Point(6, 61);
            ProxyDomainLbl.Name = "ProxyDomainLbl";
            ProxyDomainLbl.Size = new System.Drawing.Size(40, 14);
            ProxyDomainLbl.TabIndex = 21;
            ProxyDomainLbl.Text = "Domena:";
            toolTip1.SetToolTip(ProxyDomainLbl, "Dane logowania do serwera proxy.");

            ProxyLoginEdt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ProxyLoginEdt.Location = new System.Drawing.Point(54, 6);
            ProxyLoginEdt.Name = "ProxyLoginEdt";
            ProxyLoginEdt.Size = new System.Drawing.Size(141, 20);
            ProxyLoginEdt.TabIndex = 18;
            toolTip1.SetToolTip(ProxyLoginEdt, "Dane logowania do serwera proxy.");
            ProxyLoginEdt.TextChanged += Edit_TextChanged;

            ProxyPasswordEdt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ProxyPasswordEdt.Location = new System.Drawing.Point(54, 32);
            ProxyPasswordEdt.Name = "ProxyPasswordEdt";
            ProxyPasswordEdt.PasswordChar = '*';
            ProxyPasswordEdt.Size = new System.Drawing.Size(141, 20);
            ProxyPasswordEdt.TabIndex = 20;
            toolTip1.SetToolTip(ProxyPasswordEdt, "Dane logowania do serwera proxy.");
            ProxyPasswordEdt.UseSystemPasswordChar = true;
            ProxyPasswordEdt.TextChanged += Edit_TextChanged;

            ProxyPasswordLbl.Location = new System.Drawing.Point(6, 35);
            ProxyPasswordLbl.Name = "ProxyPasswordLbl";
            ProxyPasswordLbl.Size = new System.Drawing.Size(40, 14);
            ProxyPasswordLbl.TabIndex = 19;
            ProxyPasswordLbl.Text = "Hasło:";
            toolTip1.SetToolTip(ProxyPasswordLbl, "Dane logowania do serwera proxy.");

            label10.Location = new System.Drawing.Point(6, 9);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(40, 14);
            label10.TabIndex = 17;
            label10.Text = "Login:";
            toolTip1.SetToolTip(label10, "Dane logowania do serwera proxy.");

            ProxyPortNum.Location = new System.Drawing.Point(60, 32);
            ProxyPortNum.Maximum = 65535;
            ProxyPortNum.Minimum = 1;
            ProxyPortNum.Name = "ProxyPortNum";
            ProxyPortNum.Size = new System.Drawing.Size(91, 20);
            ProxyPortNum.TabIndex = 18;
            toolTip1.SetToolTip(ProxyPortNum, "Port serwera proxy.");
            ProxyPortNum.Value = 8080;

            label9.Location = new System.Drawing.Point(17, 34);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(32, 15);
            label9.TabIndex = 11;
            label9.Text = "Port:";

            label6.AutoSize = true;
            label6.Location = new System.Drawing.Point(17, 9);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(37, 13);
            label6.TabIndex = 9;
            label6.Text = "Adres:";

            ProxyEdt.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            ProxyEdt.Location = new System.Drawing.Point(60, 6);
            ProxyEdt.Name = "ProxyEdt";
            ProxyEdt.Size = new System.Drawing.Size(165, 20);
            ProxyEdt.TabIndex = 10;
            toolTip1.SetToolTip(ProxyEdt, "Nazwa lub adres IP serwera proxy.");
            ProxyEdt.TextChanged += Edit_TextChanged;

            ProxyChb.AutoSize = true;
            ProxyChb.Dock = DockStyle.Top;
            ProxyChb.Location = new System.Drawing.Point(3, 16);
            ProxyChb.Name = "ProxyChb";
            ProxyChb.Size = new System.Drawing.Size(257, 17);
            ProxyChb.TabIndex = 0;
            ProxyChb.Text = "Użyj serwera proxy";
            toolTip1.SetToolTip(ProxyChb, "Zaznacz tę opcję, jeżeli Twój komputer łączy się z internetem za pomocą serwera proxy.");
            ProxyChb.UseVisualStyleBackColor = true;
            ProxyChb.CheckedChanged += ProxyCheckedChanged;

            errorProvider1.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errorProvider1.ContainerControl = this;

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Name = "ProxyControl";
            Size = new System.Drawing.Size(263, 232);
            Validating += ProxyControl_Validating;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ProxyPnl.ResumeLayout(false);
            ProxyPnl.PerformLayout();
            ProxyLoginGrp.ResumeLayout(false);
            ProxyLoginGrp.PerformLayout();
            LoginPnl.ResumeLayout(false);
            LoginPnl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)ProxyPortNum).EndInit();
            ((System.ComponentModel.ISupportInitialize)errorProvider1).EndInit();
            ResumeLayout(false);
        }
    }
}
