/*
 * Shows each table of a data set on its own tab, named after the table, with a read-only grid
 * bound to it; OutputViewFrm reuses it for result documents.
 */
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Sabar2
{
    /// <summary>
    /// The tables of a data set, one grid a tab.
    /// </summary>
    public class InputViewFrm : Form
    {
        public InputViewFrm(DataSet dataSet)
        {
            Text = "Przeglądanie transzy";
            ClientSize = new Size(760, 480);
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            var tabs = new TabControl { Dock = DockStyle.Fill };
            foreach (DataTable table in dataSet.Tables)
            {
                var page = new TabPage(table.TableName);
                // With AllowUserToAddRows off, the grid shows no empty new-row line at its end.
                page.Controls.Add(new DataGridView { Dock = DockStyle.Fill, DataSource = table, ReadOnly = true, AllowUserToAddRows = false });
                tabs.TabPages.Add(page);
            }
            Controls.Add(tabs);
        }
    }
}
