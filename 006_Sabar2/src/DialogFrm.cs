/*
 * Shows a fixed-size modal dialog with an icon, a message and a read-only, scrollable list of
 * detail lines, closed by a single OK button. The static ShowWarning builds, shows and disposes
 * one instance, moving first to the owner's UI thread when needed. The protected controls let
 * subclasses such as ErrorDialog reuse the layout.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Sabar2
{
    /// <summary>
    /// A message with a list of details, such as validation errors.
    /// </summary>
    public class DialogFrm : Form
    {
        protected readonly PictureBox IconBox = new PictureBox { Location = new Point(12, 12), Size = new Size(32, 32) };
        protected readonly Label MessageLbl = new Label { Location = new Point(56, 12), Size = new Size(390, 48) };
        protected readonly TextBox DetailsTxb = new TextBox { Location = new Point(12, 60), Size = new Size(436, 190), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both };

        public DialogFrm()
        {
            ClientSize = new Size(460, 295);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            var okBtn = new Button { Text = "OK", Location = new Point(373, 262), DialogResult = DialogResult.OK };
            Controls.AddRange(new Control[] { IconBox, MessageLbl, DetailsTxb, okBtn });
            // OK is both the accept and the cancel button, so Enter and Escape each close the
            // dialog with DialogResult.OK.
            AcceptButton = CancelButton = okBtn;
        }

        public static void ShowWarning(IWin32Window owner, string caption, string message, List<string> details, MessageBoxIcon icon)
        {
            // When called from a worker thread, the method re-runs itself on the owner's thread
            // through Invoke, which blocks until the dialog closes.
            if (owner is Control control && control.InvokeRequired)
            {
                control.Invoke(new System.Action(() => ShowWarning(owner, caption, message, details, icon)));
                return;
            }
            using (var form = new DialogFrm())
            {
                form.Text = caption;
                form.MessageLbl.Text = message;
                form.DetailsTxb.Lines = details.ToArray();
                // Any icon other than Error or Warning, Question for example, shows the
                // Information icon.
                form.IconBox.Image = (icon == MessageBoxIcon.Error ? SystemIcons.Error : icon == MessageBoxIcon.Warning ? SystemIcons.Warning : SystemIcons.Information).ToBitmap();
                form.ShowDialog(owner);
            }
        }
    }
}
