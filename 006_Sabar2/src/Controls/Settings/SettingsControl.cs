using System;
using System.Windows.Forms;

namespace Sabar2.Controls.Settings
{
    /// <summary>
    /// A panel of the settings dialog: PropertyChanged tells of an edit, Save writes it to
    /// Program.Settings.
    /// </summary>
    public abstract class SettingsControl : UserControl
    {
        public event EventHandler PropertyChanged;

        public abstract void Save();

        protected void OnPropertyChanged()
        {
            PropertyChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
