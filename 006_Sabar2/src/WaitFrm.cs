/*
 * A modal wait dialog runs a delegate on a BackgroundWorker and shows its title while the work
 * runs. DoWorkProgress reports update the title and the marquee bar. RunWorkerCompleted sets
 * DialogResult, which closes the dialog and lets ShowDialog return. The outcome is then shown in
 * one of three ways: an error dialog, a list of validation warnings, or a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Sabar2
{
    /// <summary>
    /// Shows a title while a piece of work runs on a background worker, then the work's result.
    /// </summary>
    public class WaitFrm : Form
    {
        public enum VisibleComponentsTypes
        {
            NONE, ANIMATION
        }

        public class DoWorkProgress
        {
            public string Title { get; set; }
            public VisibleComponentsTypes VisibleComponents { get; set; }
        }

        public class DoWorkResult
        {
            public string Caption { get; set; }
            public string Message { get; set; }
            public Exception Exception { get; set; }
            public MessageBoxIcon MessageBoxIcon { get; set; }
            public MessageBoxButtons MessageBoxButtons { get; set; }
            public List<string> ValidatonErrors { get; set; }
        }

        private readonly Label _title = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
        private readonly ProgressBar _animation = new ProgressBar { Dock = DockStyle.Bottom, Style = ProgressBarStyle.Marquee, Visible = false };

        public WaitFrm()
        {
            Text = "Proszę czekać...";
            ClientSize = new Size(320, 80);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { _title, _animation });
        }

        public string Title
        {
            get { return _title.Text; }
            set { _title.Text = value; }
        }

        public VisibleComponentsTypes VisibleComponents
        {
            get { return _animation.Visible ? VisibleComponentsTypes.ANIMATION : VisibleComponentsTypes.NONE; }
            set { _animation.Visible = value == VisibleComponentsTypes.ANIMATION; }
        }

        /// <summary>
        /// Returns when the work is done. A DoWorkProgress that the work reports changes the title;
        /// the DoWorkResult it leaves in Result is shown, with the exception that the work threw.
        /// </summary>
        public void ShowAndDo(Action<BackgroundWorker, DoWorkEventArgs> work)
        {
            DoWorkEventArgs args = null;
            Exception error = null;
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            // The DoWorkEventArgs is captured before the work runs, so its Result can still be
            // read after the dialog has closed.
            worker.DoWork += (sender, e) => work(worker, args = e);
            worker.ProgressChanged += (sender, e) =>
            {
                // The cast is direct, so every report must carry a DoWorkProgress as its
                // UserState.
                var progress = (DoWorkProgress)e.UserState;
                Title = progress.Title;
                VisibleComponents = progress.VisibleComponents;
            };
            worker.RunWorkerCompleted += (sender, e) =>
            {
                error = e.Error;
                // Setting DialogResult closes the modal dialog, so ShowDialog returns.
                DialogResult = DialogResult.OK;
            };
            // The worker is started before ShowDialog. Its completion is posted to the UI thread
            // and handled by the dialog's message loop, even if the work finishes first.
            worker.RunWorkerAsync();
            ShowDialog();

            // This reads the args' own Result, not the completed event's Result, so a result that
            // the work set before it threw is kept.
            var result = args == null ? null : args.Result as DoWorkResult;
            if (error != null)
            {
                // A failure with no result gets an "error" caption with the exception's message. A
                // result that names no exception gets the one that was thrown.
                result = result ?? new DoWorkResult { Caption = "Błąd", Message = error.Message, MessageBoxIcon = MessageBoxIcon.Error };
                result.Exception = result.Exception ?? error;
            }

            if (result == null)
                return;
            // An exception takes precedence over validation errors, and those over a plain message
            // box. A result that leaves the buttons and icon unset shows OK with no icon.
            if (result.Exception != null)
                ErrorDialog.ShowDialog(null, result.Caption, result.Message, result.Exception.ToString());
            else if (result.ValidatonErrors != null && result.ValidatonErrors.Count > 0)
                DialogFrm.ShowWarning(null, result.Caption, result.Message, result.ValidatonErrors, result.MessageBoxIcon);
            else
                MessageBox.Show(result.Message, result.Caption, result.MessageBoxButtons, result.MessageBoxIcon);
        }
    }
}
