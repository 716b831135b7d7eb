/*
 * Runs a three-page wizard that lists queued jobs, downloads the result of a chosen job and then
 * shows statistics and save and view actions for it. All service work goes through the
 * IDownloadController: it returns the job list, holds the selected JobId and the downloaded
 * Document, and reports on it. On the jobs page, the list is bound through bindingSource1 and
 * narrowed by SetFilter. Making a row current stores its id in the controller and enables Next
 * only for finished jobs. Entering the working page starts backgroundWorker1, and its completion
 * handler moves to the results page or back to the list. The _working flag links that worker to
 * FormClosing, and settings are read in the constructor and saved on close.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Siddin.Proxy.DataTypes;
using Sabar2.DataComponents;
using Sabar2.Properties;
using Sabar2.Utilities;

#endregion

namespace Sabar2 {
    public partial class DownloadFrm : Form {
        /// <summary>
        /// Shared by every page: it keeps the selected job id and the downloaded document between
        /// steps.
        /// </summary>
        private readonly IDownloadController _controller;
        /// <summary>
        /// Set only by the constructor that takes an UploadFrm; Load hides that form.
        /// </summary>
        private readonly UploadFrm _uploadFrm;
        /// <summary>
        /// True while the background download runs; FormClosing refuses to close and skips CleanUp
        /// while it is set.
        /// </summary>
        private bool _working;
        /// <summary>
        /// Becomes true only when Download returns without throwing; RunWorkerCompleted reads it to
        /// choose between the results page and going back.
        /// </summary>
        private bool _workedFine;

        public DownloadFrm() : this(new DownloadController()) {}

        public DownloadFrm(IDownloadController downloadController) {
            _controller = downloadController;
            InitializeComponent();
            // The finally still hides the wizard's cancel button if reading the service URL
            // throws, though the exception still leaves the constructor.
            try {
                ServiceLbl.Text = Program.Service.Url;
            } finally {
                Wizard.ShowCancelButton = Crownwood.Magic.Controls.WizardControl.Status.No;
            }

            // Setting Checked to true raises CheckedChanged, so the auto-refresh handler may
            // already run here with the designer's 5 minutes, before the stored time is applied
            // below.
            autoRefreshChb.Checked = autoRefreshTimeNpd.Enabled = Program.Settings.AutoRefreshJobs;
            autoRefreshTimeNpd.Value = Program.Settings.AutoRefreshJobsTime;
            if (Program.Settings.AutoRefreshJobs) {
                // The setting is in minutes and the timer in milliseconds: 5 gives 5*1000*60 =
                // 300000.
                timer1.Interval = Program.Settings.AutoRefreshJobsTime*1000*60;
                if (Program.Service.IsLoged) timer1.Start();
            }
            // Each Checked change fires FilterChangedValues, so the filter may be rebuilt several
            // times; the explicit SetFilter below applies the final one.
            cbDownloadFilterReady.Checked = Program.Settings.DownloadFilterShowReadyJobs;
            cbDownoladFilterError.Checked = Program.Settings.DownloadFilterShowJobsWithErrors;
            cbDownloadFilterWaitingJobs.Checked = Program.Settings.DownloadFilterShowWaitingJobs;
            // These handlers are attached to the global service and are removed again in
            // FormClosed.
            Program.Service.FileProgressChanged += Service_FileProgressChanged;
            Program.Service.IsLogedChanged += Service_IsLogedChanged;

            // The default window covers the last 30 days up to and including today.
            dtpDownloadFilterDateFrom.Value = DateTime.Today.AddDays(-30);
            dtpDownloadFilterDateTo.Value = DateTime.Today;
            // Replaces the designer's fixed "statusCode=2" filter with one built from the
            // controls.
            SetFilter();

            descriptionTxb.Visible = false;
            // The list loads while the form is being constructed, so a slow service delays opening
            // the window.
            RefreshJobs();
        }

        /// <summary>
        /// The chained constructor has already loaded the job list by the time the upload form is
        /// stored.
        /// </summary>
        public DownloadFrm(UploadFrm uploadFrm) : this(new DownloadController()) {
            _uploadFrm = uploadFrm;
        }

        private void Service_IsLogedChanged(object sender, EventArgs e) {
            ServiceLbl.Text = Program.Service.Url;
        }

        /// <summary>
        /// Runs on whichever thread raises the service event and redraws at once, so labels change
        /// even while the UI thread is busy.
        /// </summary>
        private void Service_FileProgressChanged(FileProgressChangedEventArgs e) {
            switch(e.ProgressState) {
                case ProgressState.BEGIN:
                    pictureBox2.Visible = false;
                    break;
                case ProgressState.TRANSFER:
                    pictureBox2.Visible = true;
                    break;
                case ProgressState.END:
                    pictureBox2.Visible = false;
                    break;
                case ProgressState.ERROR:
                    pictureBox2.Visible = false;
                    break;
            }
            BytesLbl.Text = string.Format("Pobrano {0}B z {1}B", e.BytesSend, e.Bytes);
            // Maximum is set before Value so that a value above the old maximum is accepted.
            progressBar.Maximum = e.Count;
            progressBar.Value = e.Value;
            StatusLbl.Text = e.Message;
            Invalidate(true);
            Application.DoEvents();
            Update();
        }

        /// <summary>
        /// Saves the current job id and sort order, replaces the dataset with a fresh one from the
        /// controller, rebinds it, then restores the sort and reselects the job.
        /// </summary>
        private void RefreshJobs() {
            pictureBox3.Visible = pictureBox3.Visible = true;
            Guid jobId = _controller.JobId;
            string sort = bindingSource1.Sort;
            // Both stay disabled until CurrentChanged examines the row that becomes current after
            // rebinding.
            CancelJobBtn.Enabled = false;
            Wizard.NextButton.Enabled = false;
            try {
                // If GetJobs throws, jobsDataset1 keeps the previous dataset, so the finally block
                // rebinds the old rows.
                jobsDataset1 = _controller.GetJobs();
            } catch(Exception) {
                MessageBox.Show(this, "Pobieranie listy zleceń zakończyło się błędem", "Błąd",
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
            } finally {
                if(jobsDataset1 != null) {
                    showDetailsBtn.Enabled = jobsDataset1.Queue.Count > 0;
                    bindingSource1.DataSource = jobsDataset1;
                    bindingSource1.Sort = sort;
                    // Guid.Empty means no job has been selected yet, so no search is made.
                    if(jobId != Guid.Empty) {
                        int pos = bindingSource1.Find("id", jobId);
                        bindingSource1.Position = pos;
                    }
                }
                pictureBox3.Visible = false;
            }
        }

        /// <summary>
        /// Asks for confirmation first; after a Yes, the list is refreshed whether or not the
        /// controller's Cancel succeeds.
        /// </summary>
        private void Cancel() {
            if(MessageBox.Show(this, "Anulować wybrane zlecenie?", "Anulowanie zlecenia",
                               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                try {
                    _controller.Cancel();
                } catch(Exception e) {
                    MessageBox.Show(this, e.Message, "Błąd anulowania zlecenia", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                } finally {
                    RefreshJobs();
                }
        }

        private void Wizard_WizardPageEnter(Crownwood.Magic.Controls.WizardPage wp,
                                            Crownwood.Magic.Controls.WizardControl wc) {
            if(wp == JobsPage) {
                Wizard.NextButton.Text = "Pobierz";
                // Calling the handler directly reapplies the minutes from the up-down box to the
                // timer.
                autoRefreshChb_CheckedChanged(autoRefreshChb, EventArgs.Empty);
                if(autoRefreshChb.Checked && Program.Service.IsLoged) timer1.Start();
                // DoEvents lets the wait cursor appear before the blocking refresh starts.
                Cursor.Current = Cursors.WaitCursor;
                Application.DoEvents();
                try {
                    RefreshJobs();
                } finally {
                    Cursor.Current = Cursors.Default;
                }
            } else if(wp == WorkingPage) {
                try {
                    // Navigation stays disabled until RunWorkerCompleted enables it again.
                    Wizard.NextButton.Enabled = Wizard.BackButton.Enabled = false;
                    Wizard.FinishButton.Enabled = false;
                    pictureBox3.Visible = true;
                    timer1.Stop();
                    // RunWorkerAsync returns at once, so the finally hides the picture almost
                    // immediately; it throws if the worker is still busy.
                    backgroundWorker1.RunWorkerAsync();
                } catch(Exception e) {
                    MessageBox.Show(this, e.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                } finally {
                    pictureBox3.Visible = false;
                }
            } else if(wp == ResultPage) {
                Wizard.NextButton.Enabled = false;
                CreateReport();
                // Table browsing, with its caption, is offered only for EDS protocol version
                // EDS_VER_101W.
                InputViewBtn.Visible = label3.Visible = _controller.ProtocolType == ProtocolEnum.EDS &&
                                                        _controller.ProtocolVersion == ProtocolVersionEnum.EDS_VER_101W;
                timer1.Stop();
            }
        }

        /// <summary>
        /// Fills the statistics labels from the controller's report, or shows the report's error in
        /// errorLbl instead; a null report leaves the labels as they were.
        /// </summary>
        private void CreateReport() {
            BtnGetRepeat.Visible = false;
            CALRAZO.Protocols.ProtocolReport report = _controller.GetOrderReport();
            if(report != null) {
                errorLbl.Visible = false;
                // A null FailCount counts as 0, so the repeat link appears only when failures
                // exist, e.g. FailCount 3.
                BtnGetRepeat.Visible = (report.FailCount ?? 0) > 0;
                if(report.Error == null) {
                    CountLbl.Text = string.Format("Ilość zleconych: {0}",
                                                  report.OrderCount < 0 ? "?" : report.OrderCount.ToString());
                    SuccessLbl.Text = string.Format("Ilość poprawnych: {0}",
                                                    report.SuccessCount >= 0
                                                        ? report.SuccessCount.ToString()
                                                        : "?");
                    // A null FailCount also fails the >= 0 test and is shown as "?".
                    FailLbl.Text = string.Format("Ilość błędnych: {0}",
                                                 report.FailCount >= 0 ? report.FailCount.ToString() : "?");
                } else {
                    errorLbl.Visible = true;
                    errorLbl.BringToFront();
                    errorLbl.Text = report.Error.Message;
                }
            }
            // Drops the reference and forces a full collection; the second Collect picks up
            // objects released by finalizers.
            report = null;

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        private void Wizard_FinishClick(object sender, EventArgs e) {
            Close();
        }

        private void Wizard_CancelClick(object sender, EventArgs e) {
            Wizard.SelectedIndex = 0;
            Wizard.NextButton.Enabled = true;
            Wizard.FinishButton.Enabled = true;
            Wizard.BackButton.Enabled = false;
            Wizard.CancelButton.Enabled = false;
            Wizard.CancelButton.Visible = false;
            Wizard.BackButton.Enabled = true;
        }

        /// <summary>
        /// The form is passed as the owner for any dialog the controller opens.
        /// </summary>
        private void SaveBtn_Click(object sender, EventArgs e) {
            _controller.SaveFile(this, _controller.Document);
        }

        private void DownloadFrm_KeyPress(object sender, KeyPressEventArgs e) {
            // KeyPreview is on, so these keys reach the form before the focused control.
            switch(e.KeyChar) {
                case (char) Keys.Return:
                    // On the last page (index 2 of 3) Enter finishes; on earlier pages it acts as
                    // Next.
                    if(Wizard.SelectedIndex < Wizard.WizardPages.Count - 1) {
                        Wizard.NextButton.PerformClick();
                        e.Handled = true;
                    } else {
                        Wizard.FinishButton.PerformClick();
                        e.Handled = true;
                    }
                    break;
                case (char) Keys.Escape:
                    // FormClosing still blocks the close while a download is running.
                    Close();
                    break;
                case (char) Keys.Back:
                    e.Handled = true;
                    Wizard.BackButton.PerformClick();
                    break;
            }
        }

        private void FilterChangedValues(object sender, EventArgs e) {
            SetFilter();
        }

        /// <summary>
        /// Builds a RowFilter that combines a date range with exclusions for each unchecked status
        /// box. Status codes follow the code's own comments: 0 means waiting, 2 means done, and
        /// negative values mean errors. Example: if Ready and Waiting are unchecked, the result is
        /// the date range And ([statusCode] &lt;&gt; 2 And [statusCode] &lt;&gt; 0).
        /// </summary>
        private void SetFilter() {
            var filter = new List<string>();
            if(!cbDownloadFilterReady.Checked) filter.Add("[statusCode] <> 2"); //tylko aktualne
            if(!cbDownoladFilterError.Checked) filter.Add("[statusCode] >= 0"); //tylko nie błędne
            if(!cbDownloadFilterWaitingJobs.Checked) filter.Add("[statusCode] <> 0");
            // The upper bound is midnight of the day after the To date, so every job on the To day
            // passes; the time of the From value is dropped.
            string strFilter = string.Format("('{0}' <= [date] And [date] <='{1}')",
                                             dtpDownloadFilterDateFrom.Value.ToString("yyyy-MM-dd"),
                                             dtpDownloadFilterDateTo.Value.Date.AddDays(1).ToString("yyyy-MM-dd"));
            // With every box checked the list is empty, and only the date range applies.
            if(filter.Count > 0)
                strFilter = string.Format("{0} And ({1})", strFilter, string.Join(" And ", filter.ToArray()));
            bindingSource1.Filter = strFilter;
        }

        private void InputViewBtn_Click(object sender, EventArgs e) {
            try {
                // Any failure, whether building the output dataset or showing the form, ends in
                // the same message.
                using(var outputViewFrm = new OutputViewFrm(_controller.GetOutputDS())) {
                    outputViewFrm.ShowDialog();
                }
            } catch(Exception) {
                MessageBox.Show("Nie udało się otworzyć przeglądania wyników.\nBrak lub błąd danych wyjściowych",
                                "Błąd...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void InputOpenBtn_Click(object sender, EventArgs e) {
            string typeVer = _controller.GetProtocolName();
            // The protocol name becomes the viewer's title, with a fixed fallback when it is
            // empty.
            if(string.IsNullOrEmpty(typeVer)) typeVer = "Nie zapisany";
            using(var fileVeiwFrm = new FileViewFrm(typeVer, _controller.Document)) {
                Cursor.Current = Cursors.WaitCursor;
                try {
                    Application.DoEvents();
                    fileVeiwFrm.ShowDialog(this);
                } finally {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void bindingSource1_CurrentChanged(object sender, EventArgs e) {
            // Current is not a DataRowView when nothing is selected, for example when the filter
            // leaves no rows; the else branch then disables both actions.
            if(bindingSource1.Current is DataRowView && bindingSource1.List.Count > 0) {
                var rowView = (DataRowView) bindingSource1.Current;
                CancelJobBtn.Enabled = rowView["statusCode"].Equals(0); //0 - Oczekujące
                Wizard.NextButton.Enabled = rowView["statusCode"].Equals(2); //2 - Zrealizowane
                // RefreshJobs reads this id back to reselect the same job after reloading.
                _controller.JobId = (Guid) rowView["id"];
                descriptionTxb.Text = rowView["description"].ToString();
            } else {
                descriptionTxb.Text = "";
                CancelJobBtn.Enabled = false;
                Wizard.NextButton.Enabled = false;
            }
        }

        private void CancelJobBtn_Click(object sender, EventArgs e) {
            Cancel();
        }

        private void DownloadFrm_KeyUp(object sender, KeyEventArgs e) {
            switch(e.KeyData) {
                case Keys.F3:
                    // PerformClick has no effect on a disabled button, and showDetailsBtn is
                    // disabled when the queue is empty.
                    showDetailsBtn.PerformClick();
                    break;
                case Keys.F5:
                    RefreshJobs();
                    break;
                case Keys.Delete:
                    if(CancelJobBtn.Enabled) CancelJobBtn.PerformClick();
                    break;
            }
        }

        private void Refresh_Click(object sender, EventArgs e) {
            RefreshJobs();
        }

        private void showDetailsBtn_Click(object sender, EventArgs e) {
            descriptionTxb.Visible = !descriptionTxb.Visible;
        }

        private void Wizard_WizardPageLeave(Crownwood.Magic.Controls.WizardPage wp,
                                            Crownwood.Magic.Controls.WizardControl wc) {
            // Leaving the results page always returns the wizard to the job list.
            if(wp == ResultPage) Wizard.SelectedIndex = 0;
        }

        private void descriptionTxb_VisibleChanged(object sender, EventArgs e) {
            // The splitter follows the text box so that no empty splitter stays visible.
            splitter1.Visible = descriptionTxb.Visible;
        }

        private void Wizard_NextClick(object sender, CancelEventArgs e) {
            // The login check runs only when leaving the first page; if the user is still not
            // logged in, navigation is cancelled.
            if (Wizard.SelectedIndex==0 && !Program.Service.IsLoged)
            {
                bool logIn =
                    MessageBox.Show(this, "Użytkownik nie jest zalogowany.\r\nCzy chcesz się teraz zalogować?", "Pytanie",
                                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                if (logIn)
                    LoginForm.Login(this);
                e.Cancel = !Program.Service.IsLoged;
            }
        }

        private void DownloadFrm_Load(object sender, EventArgs e) {
            if(Program.Settings.DontShowDownloadInformation)
            {
                // When the setting is on, Next is clicked at once, which goes through the same
                // login check as a manual click.
                Wizard.SelectedIndex = 0;
                Wizard.NextButton.PerformClick();
            }

            if(_uploadFrm != null) _uploadFrm.Visible = false;
        }

        private void DownloadFrm_FormClosed(object sender, FormClosedEventArgs e) {
            //Zapisanie sesji
            Program.Service.FileProgressChanged -= Service_FileProgressChanged;
            Program.Service.IsLogedChanged -= Service_IsLogedChanged;
            timer1.Stop();

            // Only the ready filter is saved here; FormClosing has already saved all three filter
            // boxes.
            Program.Settings.AutoRefreshJobs = autoRefreshChb.Checked;
            Program.Settings.AutoRefreshJobsTime = (int) autoRefreshTimeNpd.Value;

            Program.Settings.DownloadFilterShowReadyJobs = cbDownloadFilterReady.Checked;
            Program.Settings.Save();

            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }

        private void timer1_Tick(object sender, EventArgs e) {
            RefreshJobs();
        }

        private void autoRefreshChb_CheckedChanged(object sender, EventArgs e) {
            // The interval is recomputed only here: changing the minutes box alone has no handler
            // and does not reset the timer.
            autoRefreshTimeNpd.Enabled = autoRefreshChb.Checked;

            if(autoRefreshChb.Checked) {
                int interval = (int) autoRefreshTimeNpd.Value * 1000 * 60;
                if(timer1.Interval != interval) timer1.Interval = interval;
                // The timer starts only while logged in; otherwise it waits until the jobs page is
                // entered again.
                if(!timer1.Enabled && Program.Service.IsLoged) timer1.Start();
            } else timer1.Stop();
        }

        private void BtnGetRepeat_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
            int failCount;
            string failText = FailLbl.Text;
            // Reads the number after the last space of FailLbl, e.g. "Ilość błędnych: 150" gives
            // 150; "?" fails to parse and leaves 0, so no prompt appears.
            int.TryParse(failText.Substring(failText.LastIndexOf(' ') + 1), out failCount);
            if(failCount > 100 && MessageBox.Show(this, "Proces może być długotrwały. Wykonać?",
                                                  "Pytanie", MessageBoxButtons.YesNo,
                                                  MessageBoxIcon.Warning) != DialogResult.Yes) return;

            Program.WaitForm.Title = "Trwa pobieranie transzy różnicowej...";
            Program.WaitForm.VisibleComponents = WaitFrm.VisibleComponentsTypes.ANIMATION;
            // GetRepeat and SaveFile run inside the wait form; any exception becomes a
            // DoWorkResult for the wait form to show.
            Program.WaitForm.ShowAndDo((o, args) => {
                                           try {
                                               string document = _controller.GetRepeat(this);
                                               _controller.SaveFile(this, document);
                                           } catch(Exception ex) {
                                               args.Result = new WaitFrm.DoWorkResult {
                                                                                          Caption = "Błąd",
                                                                                          Message = ex.Message,
                                                                                          MessageBoxButtons = MessageBoxButtons.OK,
                                                                                          MessageBoxIcon = MessageBoxIcon.Error
                                                                                      };
                                           }
                                       });
        }

        private void JobsGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e) {
            // RowIndex is -1 for the header row, so a double-click on the header does nothing.
            if(e.RowIndex >= 0) Wizard.NextButton.PerformClick();
        }

        /// <summary>
        /// Runs on the worker thread; the controller receives the worker so it can report progress
        /// through ProgressChanged.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e) {
            _working = true;
            _workedFine = false;
            try {
                _controller.Download(backgroundWorker1);
                _workedFine = true;
            } catch(InvalidOperationException) {
                using(var errorDialog = new ErrorDialog()) {
                    errorDialog.Text = "Niepowodzenie";
                    errorDialog.ErrorDetails = "Typ protokołu nie jest zgodny z żadnym obsługiwanym typem";
                    errorDialog.ErrorText = "Niestety nie obsługujemy protokołów tego typu";
                    errorDialog.ShowDialog();
                }
                _working = false;
                _workedFine = false;
                return;
            }
            // Passed to RunWorkerCompleted as e.Result.
            e.Result = _controller.Document;
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e) {
            // Runs on the UI thread and makes the same updates as Service_FileProgressChanged; any
            // other UserState is ignored.
            var progressChangedEventArgs = e.UserState as FileProgressChangedEventArgs;
            if(progressChangedEventArgs != null) {
                switch(progressChangedEventArgs.ProgressState) {
                        case ProgressState.BEGIN:
                            pictureBox2.Visible = false;
                            break;
                        case ProgressState.TRANSFER:
                            pictureBox2.Visible = true;
                            break;
                        case ProgressState.END:
                            pictureBox2.Visible = false;
                            break;
                        case ProgressState.ERROR:
                            pictureBox2.Visible = false;
                            break;
                    }
                BytesLbl.Text = string.Format("Pobrano {0}B z {1}B", progressChangedEventArgs.BytesSend,
                                              progressChangedEventArgs.Bytes);
                progressBar.Maximum = progressChangedEventArgs.Count;
                progressBar.Value = progressChangedEventArgs.Value;
                StatusLbl.Text = progressChangedEventArgs.Message;
            }
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
            // Checking _workedFine first means e.Result is read only when DoWork completed
            // normally.
            if(_workedFine) {
                
                _working = false;
                _controller.Document = e.Result.ToString(); //xml file
                Wizard.FinishButton.Enabled = true;
                // Index 2 is ResultPage, and entering it builds the report from the new document.
                Wizard.SelectedIndex = 2;
            } else {
                _working = false;
                _controller.Document = "";
                Wizard.FinishButton.Enabled = true;
                Wizard.BackButton.Enabled = true;
                // On failure the document is cleared and Back returns the user to the job list.
                Wizard.BackButton.PerformClick();
            }
        }

        private void DownloadFrm_FormClosing(object sender, FormClosingEventArgs e) {
            // CleanUp is skipped during a download, and the close is cancelled below until the
            // worker finishes.
            if(_controller != null && !_working) _controller.CleanUp();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();

            e.Cancel = _working;
            if(!_working) {
                Program.Settings.DownloadFilterShowReadyJobs = cbDownloadFilterReady.Checked;
                Program.Settings.DownloadFilterShowJobsWithErrors = cbDownoladFilterError.Checked;
                Program.Settings.DownloadFilterShowWaitingJobs = cbDownloadFilterWaitingJobs.Checked;
                Program.Settings.Save();
            }
        }
    }
}
