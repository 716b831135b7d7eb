/*
 * Lets the user pick a default protocol and version, loading both from Program.Settings when built
 * and writing both back in Save. The protocol box lists the keys of ProtocolFactory.Protocols. The
 * version box lists the versions of one protocol, and SetProtocolVersion rebuilds it when the
 * protocol changes. A selection change in either box raises OnPropertyChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Sabar2.Protocols;

namespace Sabar2.Controls.Settings
{
    public class ProtocolControl : SettingsControl
    {
        private System.ComponentModel.IContainer components;
        private ComboBox defaultProtocolVersionCmb;
        private ComboBox defaultProtocolCmb;
        private Label label2;
        private Label label1;
        private GroupBox groupBox1;
        private ToolTip toolTip1;

        public ProtocolControl()
        {
            InitializeComponent();
            defaultProtocolCmb.Items.AddRange(ProtocolFactory.Protocols.Keys.Select(k => k.ToString()).ToArray());
            var defaultVersions = ProtocolFactory.Protocols[Program.Settings.DefaultProtocol];
            defaultProtocolVersionCmb.Items.AddRange(defaultVersions.ToArray());
            // Enum.Parse throws if the saved name is not a ProtocolsEnum member.
            var protocol = (ProtocolsEnum)Enum.Parse(typeof(ProtocolsEnum), Program.Settings.DefaultProtocol);
            var version = Program.Settings.DefaultProtocolVersion;

            // On a DropDownList box, setting Text selects the item with that text, so these lines
            // select the saved entries.
            defaultProtocolCmb.Text = protocol.ToString();
            defaultProtocolVersionCmb.Text = version;

            // This handler is added only after the saved selection is in place, so setup neither
            // rebuilds the version list nor replaces the saved version.
            defaultProtocolCmb.SelectedIndexChanged += SetProtocolVersion;
        }

        /// <summary>
        /// Raised for selection changes in either box, so both a protocol and a version change mark the
        /// panel as changed.
        /// </summary>
        private void SelectedIndexChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                OnPropertyChanged();
            }
        }

        public override void Save()
        {
            Program.Settings.DefaultProtocol = defaultProtocolCmb.Text;
            Program.Settings.DefaultProtocolVersion = defaultProtocolVersionCmb.Text;
        }

        /// <summary>
        /// It runs after SelectedIndexChanged because it was subscribed later. Returning to the
        /// saved protocol restores the saved version if that protocol still offers it; otherwise
        /// the first version is picked, so versions[0] throws for a protocol with no versions.
        /// Setting Text also raises the version box's SelectedIndexChanged.
        /// </summary>
        private void SetProtocolVersion(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }

            var selectedProtocol = defaultProtocolCmb.SelectedItem.ToString();
            var versions = ProtocolFactory.Protocols[selectedProtocol];
            defaultProtocolVersionCmb.Items.Clear();
            defaultProtocolVersionCmb.Items.AddRange(versions.ToArray());

            if (selectedProtocol == Program.Settings.DefaultProtocol && versions.Contains(Program.Settings.DefaultProtocolVersion))
            {
                defaultProtocolVersionCmb.Text = Program.Settings.DefaultProtocolVersion;
            }
            else
            {
                defaultProtocolVersionCmb.Text = versions[0];
            }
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
            defaultProtocolVersionCmb = new ComboBox();
            defaultProtocolCmb = new ComboBox();
            label2 = new Label();
            label1 = new Label();
            groupBox1 = new GroupBox();
            toolTip1 = new ToolTip(components);
            groupBox1.SuspendLayout();
            SuspendLayout();

            defaultProtocolVersionCmb.DropDownStyle = ComboBoxStyle.DropDownList;
            defaultProtocolVersionCmb.FormattingEnabled = true;
            defaultProtocolVersionCmb.Location = new System.Drawing.Point(31, 99);
            defaultProtocolVersionCmb.Name = "defaultProtocolVersionCmb";
            defaultProtocolVersionCmb.Size = new System.Drawing.Size(193, 21);
            defaultProtocolVersionCmb.TabIndex = 7;
            toolTip1.SetToolTip(defaultProtocolVersionCmb, "Wybierz protokół dla zapisywanych plików.");
            defaultProtocolVersionCmb.SelectedIndexChanged += SelectedIndexChanged;

            defaultProtocolCmb.DropDownStyle = ComboBoxStyle.DropDownList;
            defaultProtocolCmb.FormattingEnabled = true;
            defaultProtocolCmb.Location = new System.Drawing.Point(31, 50);
            defaultProtocolCmb.Name = "defaultProtocolCmb";
            defaultProtocolCmb.Size = new System.Drawing.Size(193, 21);
            defaultProtocolCmb.TabIndex = 6;
            toolTip1.SetToolTip(defaultProtocolCmb, "Wybierz protokół dla wysyłanych plików.");
            defaultProtocolCmb.SelectedIndexChanged += SelectedIndexChanged;

            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(28, 83);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(135, 13);
            label2.TabIndex = 5;
            label2.Text = "Domyślna wersja protokołu";

            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(28, 33);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(98, 13);
            label1.TabIndex = 4;
            label1.Text = "Domyślny protokół:";

            groupBox1.Controls.Add(label1);
            groupBox1.Controls.Add(defaultProtocolVersionCmb);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(defaultProtocolCmb);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new System.Drawing.Point(0, 0);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(261, 131);
            groupBox1.TabIndex = 8;
            groupBox1.TabStop = false;
            groupBox1.Text = "Protokół danych";

            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(groupBox1);
            Name = "ProtocolControl";
            Size = new System.Drawing.Size(261, 131);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
