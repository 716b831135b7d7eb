/*
 * Reuses DialogFrm's layout with the error icon and exposes the message and detail text as
 * properties. The static ShowDialog returns the button result.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Sabar2
{
    /// <summary>
    /// An error message with its details.
    /// </summary>
    public class ErrorDialog : DialogFrm
    {
        public ErrorDialog()
        {
            IconBox.Image = SystemIcons.Error.ToBitmap();
        }

        public string ErrorText
        {
            get { return MessageLbl.Text; }
            set { MessageLbl.Text = value; }
        }

        public string ErrorDetails
        {
            get { return DetailsTxb.Text; }
            set { DetailsTxb.Text = value; }
        }

        public static DialogResult ShowDialog(IWin32Window owner, string caption, string message, string details)
        {
            // Off the UI thread, the call moves itself to the owner's thread and returns the
            // result that Invoke hands back.
            if (owner is Control control && control.InvokeRequired)
                return (DialogResult)control.Invoke(new System.Func<DialogResult>(() => ShowDialog(owner, caption, message, details)));
            using (var dialog = new ErrorDialog { Text = caption, ErrorText = message, ErrorDetails = details })
                return dialog.ShowDialog(owner);
        }
    }
}
