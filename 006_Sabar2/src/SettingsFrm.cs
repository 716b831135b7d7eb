/*
 * Shows the proxy and protocol settings panels side by side. Save stays disabled until any panel
 * raises PropertyChanged. When pressed, it validates the panels, has each write its values, and
 * persists Program.Settings once before closing with OK. Cancel closes without saving.
 */
using System.Drawing;
using System.Windows.Forms;
using Sabar2.Controls.Settings;

namespace Sabar2
{
    /// <summary>
    /// The settings dialog: the proxy and the default protocol panels, saved together.
    /// </summary>
    public class SettingsFrm : Form
    {
        private readonly SettingsControl[] _panels = { new ProxyControl(), new ProtocolControl() };

        public SettingsFrm()
        {
            Text = "Ustawienia";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            var panels = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            panels.Controls.AddRange(_panels);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            // Enabled by the first PropertyChanged of either panel.
            var saveBtn = new Button { Text = "&Zapisz", Enabled = false };
            var cancelBtn = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            buttons.Controls.AddRange(new Control[] { cancelBtn, saveBtn });
            saveBtn.Click += (sender, e) => Save();
            foreach (var panel in _panels)
                panel.PropertyChanged += (sender, e) => saveBtn.Enabled = true;
            Controls.AddRange(new Control[] { panels, buttons });
            CancelButton = cancelBtn;
            // The panels scale to the font, so the window takes their size once they are shown.
            Load += (sender, e) => ClientSize = new Size(panels.Width, panels.Height + buttons.Height);
        }

        private void Save()
        {
            // If any child fails validation, the dialog stays open and nothing is written.
            if (!ValidateChildren())
                return;

            foreach (var panel in _panels)
                panel.Save();
            // The panels write into the shared settings first; only then is the whole settings
            // object persisted.
            Program.Settings.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
