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
            ClientSize = new Size(540, 285);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            var panels = new FlowLayoutPanel { Location = new Point(0, 0), Size = new Size(540, 240) };
            panels.Controls.AddRange(_panels);
            var saveBtn = new Button { Text = "&Zapisz", Location = new Point(364, 250), Enabled = false };
            var cancelBtn = new Button { Text = "Anuluj", Location = new Point(448, 250), DialogResult = DialogResult.Cancel };
            saveBtn.Click += (sender, e) => Save();
            foreach (var panel in _panels)
                panel.PropertyChanged += (sender, e) => saveBtn.Enabled = true;
            Controls.AddRange(new Control[] { panels, saveBtn, cancelBtn });
            CancelButton = cancelBtn;
        }

        private void Save()
        {
            if (!ValidateChildren())
                return;

            foreach (var panel in _panels)
                panel.Save();
            Program.Settings.Save();
            DialogResult = DialogResult.OK;
        }
    }
}
