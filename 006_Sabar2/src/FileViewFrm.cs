using System.Drawing;
using System.Windows.Forms;

namespace Sabar2
{
    /// <summary>
    /// A document's text, with line numbers, under its file name.
    /// </summary>
    public class FileViewFrm : Form
    {
        public FileViewFrm(string fileName, string document)
        {
            Text = fileName;
            ClientSize = new Size(800, 560);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            var viewer = new XmlViewer { Dock = DockStyle.Fill, LineNumbers = true };
            Controls.Add(viewer);
            Load += (sender, e) => viewer.XmlText = document;
        }
    }
}
