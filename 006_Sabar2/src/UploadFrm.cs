/*
 * Runs a two-page wizard that loads a file into a protocol object, validates it, converts it if
 * needed, and uploads it to Program.Service on a background worker. A protocol comes from one of
 * two places. One is the document passed to the three-argument constructor. The other is
 * ProtocolFactory's open dialog, shown when the file page is entered with nothing loaded. Both
 * paths run ValidateProtocol inside Program.WaitForm.ShowAndDo and then Process, which sets the
 * buttons and diff check boxes from the validation result. Most handlers read the shared protocol
 * field and expect it to be set. While the upload runs, _working keeps the form from closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using CALRAZO.Protocols.Validation;
using Sabar2.Exceptions;
using Sabar2.Protocols;
using Sabar2.Utilities;
using Siddin.Proxy.DataTypes;


namespace Sabar2
{
    public partial class UploadFrm : Form
    {
        /// <summary>
        /// Null until a file is loaded; most handlers below dereference it without a check.
        /// </summary>
        public IProtocol protocol = null;
        /// <summary>
        /// True while the description box has focus, so Enter and Backspace edit text there instead
        /// of driving the wizard.
        /// </summary>
        private bool isDescriptionActived = false;
        /// <summary>
        /// Set only by the upload constructor when the document is valid; UploadFrm_Load then jumps
        /// straight to the working page.
        /// </summary>
        private bool doUpload = false;
        /// <summary>
        /// True from the start of backgroundWorker1_DoWork until RunWorkerCompleted;
        /// UploadFrm_FormClosing cancels any close while it is set.
        /// </summary>
        private bool _working = false;
        /// <summary>
        /// Passed back to CreateProtocolForOpen on the next open, so the factory receives the type
        /// chosen last time.
        /// </summary>
        private ProtocolsEnum? lastSelectedProtocol = null;

        public UploadFrm()
        {
            InitializeComponent();

            // Guard that switches Next off again whenever it becomes enabled while the loaded
            // protocol is invalid, so no other handler can enable sending an invalid file. Setting
            // Enabled to false raises this event again, but the button.Enabled test stops the
            // repeat.
            Wizard.NextButton.EnabledChanged += (sender, args) =>
                                                    {
                                                        var button = sender as Button;
                                                        if (button.Enabled && protocol != null && protocol.ValidationResult.IsValid == false)
                                                            button.Enabled = false;
                                                    };

            // Refreshed in Service_IsLogedChanged when the login state changes.
            ServiceLbl.Text = Program.Service.Url;

            Wizard.CancelButton.Enabled = false;
            Wizard.CancelButton.Visible = false;
            Wizard.ShowCancelButton = WizardControl.Status.No;

            // Both handlers are detached in UploadFrm_FormClosing, so the service stops calling
            // into the form once it closes.
            Program.Service.FileProgressChanged += Service_FileProgressChanged;
            Program.Service.IsLogedChanged += Service_IsLogedChanged;

        }

        /// <summary>
        /// Builds the form around a document supplied by the caller. It parses and validates inside
        /// the wait form, then runs Process. An upload request is honoured only if the result is
        /// valid.
        /// </summary>
        public UploadFrm(string document, string fileName, bool upload)
            : this()
        {
            Program.WaitForm.Title = "Trwa wczytywanie pliku";
            Program.WaitForm.VisibleComponents = WaitFrm.VisibleComponentsTypes.NONE;

            Program.WaitForm.ShowAndDo((o, args) =>
                {
                    try
                    {
                        // When the factory returns null, protocol stays null and args.Result stays
                        // unset. Process is then skipped and doUpload ends up false.
                        var createProtocol = ProtocolFactory.CreateProtocol(document);
                        if (createProtocol != null)
                        {
                            protocol = createProtocol;
                            protocol.FileName = fileName;
                            // Sends the wait form a new title before validation, which can take a
                            // while.
                            o.ReportProgress(1, new WaitFrm.DoWorkProgress
                            {
                                Title = "Trwa weryfikacja pliku",
                                VisibleComponents = WaitFrm.VisibleComponentsTypes.NONE
                            });
                            args.Result = ValidateProtocol();
                        }
                    }
                    catch (Exception e)
                    {
                        args.Result = new WaitFrm.DoWorkResult { Caption = "Błąd", Message = "Błąd podczas wczytywania pliku.", Exception = e, MessageBoxIcon = MessageBoxIcon.Error };
                        // The exception may come after protocol was assigned, in which case the
                        // check below still runs Process on it.
                        ExceptionHandler.HandleException(e, "UploadForm.ctor");
                    }
                });

            if (protocol != null)
                Process();
            // Example: upload is true but validation failed, so doUpload is false and the form
            // stays on the file page.
            doUpload = protocol != null && protocol.Document != null && protocol.ValidationResult.IsValid && upload;
        }

        private void Service_IsLogedChanged(object sender, EventArgs e)
        {
            // The guard in the constructor still turns Next off again if the protocol is invalid,
            // so logging in alone does not allow sending.
            Wizard.NextButton.Enabled = Program.Service.IsLoged;
            ServiceLbl.Text = Program.Service.Url;
        }

        private void Service_FileProgressChanged(FileProgressChangedEventArgs e)
        {
            // Maximum is set before Value, so a Value larger than the previous Maximum is
            // accepted.
            progressBar.Maximum = e.Count;
            progressBar.Value = e.Value;
            BytesLbl.Text = string.Format("Przesłano {0}B z {1}B", e.BytesSend, e.Bytes);
            StatusLbl.Text = e.Message;
            // Only the END state changes the finish text; every other state keeps the current
            // text.
            Wizard.ButtonFinishText = e.ProgressState.Equals(ProgressState.END) ? "Ok" : Wizard.ButtonFinishText;
            // Repaints at once instead of waiting for the message loop.
            Update();
        }



        /// <summary>
        /// Produces one of three results for the wait form. Invalid gives an error with the
        /// formatted errors. Valid but with details gives a warning listing every detail. Otherwise
        /// it gives an information message. Exceptions are returned as an error result rather than
        /// thrown, so callers always get a result.
        /// </summary>
        private WaitFrm.DoWorkResult ValidateProtocol()
        {
            try
            {
                var validate = protocol.Validate();

                if (!validate.IsValid)
                {
                    return new WaitFrm.DoWorkResult { Caption = "Błąd walidacji", Message = "Wybrany plik zawiera błędy!", MessageBoxIcon = MessageBoxIcon.Error, ValidatonErrors = FormatValidationError(validate) };
                }

                if (protocol.ValidationResult.Details.Count > 0)
                {
                    return new WaitFrm.DoWorkResult { Caption = "Ostrzeżenie", Message = "Podczas wczytywania pliku pojawiły się następujące problemy:", MessageBoxIcon = MessageBoxIcon.Warning, ValidatonErrors = protocol.ValidationResult.Details.Select(er => er.ToString()).ToList() };
                }

                return new WaitFrm.DoWorkResult
                {
                    Caption = "Dane poprawne...",
                    Message = string.Format("Weryfikacja pliku zakończyła się sukcesem\nWybrany plik jest poprawnym plikiem protokołu {0}", protocol.ProtocolType),
                    MessageBoxButtons = MessageBoxButtons.OK,
                    MessageBoxIcon = MessageBoxIcon.Information
                };


            }
            catch (Exception ex)
            {
                return new WaitFrm.DoWorkResult { Caption = "Błąd", Message = "Błąd podczas walidowania pliku.", Exception = ex, MessageBoxIcon = MessageBoxIcon.Error };
            }
        }

        public List<string> FormatValidationError(ValidationResult validationResult)
        {
            var list = new List<string>();

            foreach (var detail in validationResult.Details.Where(e => !e.Severity.Equals(SeverityType.Warning)))
            {
                var errorDescription = new StringBuilder();


                // A zero line or a column of -1 means there is no usable position. Only the
                // description line is written then.
                if (detail.LineNumber != 0 && detail.ColumnNumber != -1)
                    errorDescription.AppendFormat("Linia: {0}; Pozycja: {1}\r\n", detail.LineNumber, detail.ColumnNumber);

                errorDescription.AppendFormat("Opis: {0}\r\n\r\n", detail.Message);

                list.Add(errorDescription.ToString());
            }

            return list;
        }

      

        /// <summary>
        /// Shows the file name and converts the file when it is valid and needs conversion. It then
        /// sets every control that depends on the protocol's state. It must run after validation,
        /// because it reads ValidationResult.
        /// </summary>
        private void Process()
        {
            FileEdt.Text = protocol.FileName;

            if (protocol.ValidationResult.IsValid && protocol.ShouldConvert)
            {
                Program.WaitForm.Title = "Konwertowanie i weryfikacja pliku.";
                Program.WaitForm.Update();

                Program.WaitForm.ShowAndDo((worker, args) =>
                {
                    try
                    {
                        // Conversion is judged by reading ValidationResult afterwards rather than
                        // by a return value.
                        protocol.Process();
                       
                        if (!protocol.ValidationResult.IsValid)
                            args.Result = new WaitFrm.DoWorkResult { Caption = "Błąd walidacji", Message = "Wybrany plik zawiera błędy!", MessageBoxIcon = MessageBoxIcon.Error, ValidatonErrors = FormatValidationError(protocol.ValidationResult) };

                        else
                            args.Result = new WaitFrm.DoWorkResult { Caption = "Dane poprawne...", Message = string.Format("Konwersja i weryfikacja pliku zakończyła się sukcesem\nWybrany plik jest poprawnym plikiem transzy {0}", protocol.ProtocolType), MessageBoxButtons = MessageBoxButtons.OK, MessageBoxIcon = MessageBoxIcon.Information };


                    }
                    catch (Exception e)
                    {
                        // The error result is filled in before the rethrow, so the message names
                        // both protocol types and versions involved in the failed conversion.
                        args.Result = new WaitFrm.DoWorkResult
                        {
                            Caption = "Błąd konwersji",
                            Message = string.Format("Wystąpił błąd podczas konwersji protokołu {0} v.{1} do transzy {2} v. {3}", protocol.Protocol.ProtocolInfo.Type, protocol.Protocol.ProtocolInfo.Version, protocol.SolnonixProtocol.ProtocolInfo.Type, protocol.SolnonixProtocol.ProtocolInfo.Version),
                            Exception = e,
                            MessageBoxIcon = MessageBoxIcon.Error
                        };
                        throw;
                    }

                });
            }

            // Brings this form back to the front after the wait form.
            Activate();

            Wizard.NextButton.Enabled = protocol.ValidationResult.IsValid;
            InputOpenBtn.Enabled = InputValidateBtn.Enabled = protocol != null;
            // Browsing needs both a valid protocol and a converted data set.
            InputViewBtn.Enabled = protocol.ValidationResult.IsValid && protocol.SolnonixDataSet != null;

            // The diff options appear only for a valid Debts V21 protocol. For NAJARI or DORVITEC
            // both boxes are forced on and locked. For any other V21 type, ChbDiff starts
            // unchecked and editable, and ChbExecuteDiff starts unchecked and disabled.
            var offersDiff = protocol.ValidationResult.IsValid && protocol.SendingProtocolType == ProtocolEnum.Debts && protocol.ProtocolVersion == ProtocolVersionEnum.V21;
            var forcesDiff = offersDiff && (protocol.ProtocolType == ProtocolsEnum.NAJARI || protocol.ProtocolType == ProtocolsEnum.DORVITEC);
            ChbDiff.Visible = offersDiff;
            // Setting Checked raises ChbDiff_CheckedChanged, which changes ChbExecuteDiff.Enabled.
            // The assignment to ChbExecuteDiff.Enabled below must stay last so its value is the
            // final one.
            ChbDiff.Checked = forcesDiff;
            ChbDiff.Enabled = !forcesDiff;
            ChbExecuteDiff.Visible = offersDiff;
            InputViewBtn.Visible = label3.Visible = offersDiff;
            // For a forced type both boxes end up checked, and ChbExecuteDiff is disabled so it
            // cannot be turned off.
            ChbExecuteDiff.Checked = ChbDiff.Checked && forcesDiff;
            ChbExecuteDiff.Enabled = ChbDiff.Checked && !forcesDiff;
        }

        /// <summary>
        /// Asks the factory for a protocol through the open dialog. A null result leaves the
        /// current protocol untouched. The finally block hides the wait form on every path,
        /// including exceptions.
        /// </summary>
        private void OpenDialogSetup()
        {
            try
            {
                var createProtocol = ProtocolFactory.CreateProtocolForOpen(this, lastSelectedProtocol);
                if (createProtocol != null)
                {
                    protocol = createProtocol;
                    lastSelectedProtocol = protocol.ProtocolType;

                    // Hidden before it is retitled and shown again for validation.
                    Program.WaitForm.Hide();

                    Program.WaitForm.Title = "Trwa weryfikacja pliku";
                    Program.WaitForm.VisibleComponents = WaitFrm.VisibleComponentsTypes.NONE;
                    Program.WaitForm.ShowAndDo((o, args) =>
                    {
                        args.Result = ValidateProtocol();
                    });

                    Process();
                }

            }
            finally
            {
                Program.WaitForm.Hide();
            }
        }


        #region Control events


        /// <summary>
        /// Acts only on the file page. It blocks leaving without a file name, and offers to log in.
        /// Navigation is cancelled if the user is still not logged in afterwards, whatever was
        /// answered.
        /// </summary>
        private void Wizard_NextClick(object sender, CancelEventArgs e)
        {
            if (Wizard.SelectedIndex == 0)
            {
                if (string.Empty == FileEdt.Text)
                {
                    MessageBox.Show("Plik transzy nie został wybrany lub plik nie istnieje..", "Brak danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }

                if (!Program.Service.IsLoged)
                {
                    if (MessageBox.Show(this, "Uzytkownik nie jest zalogowany.\r\nCzy chcesz się teraz zalogować?", "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        LoginForm.Login(this);
                    e.Cancel = !Program.Service.IsLoged;
                }
            }
        }

        private void Wizard_BackClick(object sender, CancelEventArgs e)
        {
            if (Wizard.SelectedIndex == 2)
                Wizard.NextButton.Text = "Dalej >";
        }

        /// <summary>
        /// On the file page, relabels Next as the send button and opens the file dialog if nothing
        /// is loaded. On the working page, it locks navigation and starts the upload.
        /// </summary>
        private void Wizard_WizardPageEnter(WizardPage wp, WizardControl wc)
        {
            if (ReferenceEquals(wp, FilePage))
            {
                Wizard.NextButton.Text = "Wyślij";
                if (protocol == null)
                {
                    Wizard.NextButton.Enabled = false;
                    OpenDialogSetup();
               
                }
            }
            else if (ReferenceEquals(wp, WorkingPage))
            {
                // All three buttons stay disabled until RunWorkerCompleted re-enables Finish.
                Wizard.NextButton.Enabled = false;
                Wizard.FinishButton.Enabled = false;
                Wizard.BackButton.Enabled = false;
                pictureBox2.Visible = true;


                try
                {
                    // RunWorkerAsync returns at once, so the finally block runs right after the
                    // upload starts, not after it ends. The catch covers a failure to start, such
                    // as the worker already being busy.
                    if (Program.Service.IsLoged)
                        backgroundWorker1.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Lets the user go back after the upload could not be started.
                    Wizard.BackButton.Enabled = true;
                }
                finally
                {
                    pictureBox2.Visible = false;
                    Wizard.ButtonFinishText = "Zamknij";
                }
            }
        }

        private void Wizard_FinishClick(object sender, EventArgs e)
        {

            // string.Equals is case-sensitive, so only the exact text set in
            // backgroundWorker1_ProgressChanged opens the download form.
            if (Wizard.ButtonFinishText.Equals("OK"))
            {
                var form = new DownloadFrm(this);
                form.ShowDialog();
            }

            // UploadFrm_FormClosing cancels this while an upload is running.
            Close();

        }


        /// <summary>
        /// Returns to the working page and restores the navigation buttons.
        /// </summary>
        private void Wizard_CancelClick(object sender, EventArgs e)
        {
            Wizard.SelectedIndex = 1;
            Wizard.NextButton.Enabled = true;
            Wizard.FinishButton.Enabled = true;
            Wizard.BackButton.Enabled = false;
            Wizard.CancelButton.Enabled = false;
            Wizard.CancelButton.Visible = false;
            Wizard.BackButton.Enabled = true;
        }

        private void OpenBtn_Click(object sender, EventArgs e)
        {
            OpenDialogSetup();
        }

        private void InputViewBtn_Click(object sender, EventArgs e)
        {

            // The dialog is disposed by the using block whether or not it was shown.
            using (var form = new InputViewFrm(protocol.SolnonixDataSet))
            {
                if (protocol.Document != null)
                {
                    try
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        form.ShowDialog();
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("Nie udało się otworzyć przeglądania pliku transzy.\nBrak lub błąd danych wejściowych", "Błąd...", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
                else
                    MessageBox.Show("Brak danych wejściowych", "Błąd...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }


        /// <summary>
        /// KeyPreview is on, so the form sees keys before the focused control. Escape closes the
        /// form, which is refused while uploading. Enter and Backspace press Next and Back unless
        /// the description box has focus, where they must type text.
        /// </summary>
        private void UploadFrm_KeyPress(object sender, KeyPressEventArgs e)
        {
            switch (e.KeyChar)
            {
                case (char)Keys.Escape:
                    Close();
                    break;
                case (char)Keys.Enter:
                    if (Wizard.SelectedIndex < 4)
                    {
                        if (!isDescriptionActived)
                        {
                            Wizard.NextButton.PerformClick();
                            e.Handled = true;
                        }

                    }
                    else
                    {
                        Wizard.FinishButton.PerformClick();
                        e.Handled = true;
                    }

                    break;

                case (char)Keys.Back:
                    if (!isDescriptionActived)
                    {
                        e.Handled = true;
                        Wizard.BackButton.PerformClick();
                    }
                    break;
            }


        }

        /// <summary>
        /// Shows the loaded document together with the displayed file name.
        /// </summary>
        private void InputOpenBtn_Click(object sender, EventArgs e)
        {
            using (var form = new FileViewFrm(FileEdt.Text, protocol.Document))
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // Processes pending messages so the wait cursor is drawn before the dialog
                    // opens.
                    Application.DoEvents();
                    form.ShowDialog(this);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Revalidates the current protocol on demand and lets Next follow the new result.
        /// </summary>
        private void InputValidateBtn_Click(object sender, EventArgs e)
        {
            if (protocol != null)
            {
                Program.WaitForm.Title = "Trwa weryfikacja pliku";
                Program.WaitForm.VisibleComponents = WaitFrm.VisibleComponentsTypes.NONE;
                Program.WaitForm.ShowAndDo((o, args) =>
                {
                    args.Result = ValidateProtocol();
                });

                Wizard.NextButton.Enabled = protocol.ValidationResult.IsValid;
            }
        }


        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // Copy is offered only when some text is selected.
            kopiujToolStripMenuItem.Enabled = DescriptionTxb.SelectionLength > 0;
        }

        private void kopiujToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DescriptionTxb.Copy();
        }

        private void wklejToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DescriptionTxb.Paste();
        }

        private void zaznaczWszystkoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DescriptionTxb.SelectAll();
        }

        private void nazwęPlikuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Paste with a string replaces the current selection, or inserts at the caret when
            // nothing is selected.
            DescriptionTxb.Paste(FileEdt.Text);
        }

        private void bieżącąDatęToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The date text uses the current culture's format.
            DescriptionTxb.Paste(DateTime.Now.ToString());
        }

        private void nazwęKomputeraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DescriptionTxb.Paste(Environment.MachineName);
        }

        private void DescriptionTxb_Enter(object sender, EventArgs e)
        {
            isDescriptionActived = true;
        }

        private void DescriptionTxb_Leave(object sender, EventArgs e)
        {
            isDescriptionActived = false;
        }

        private void wstawToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The login name is only available while logged in. The file name item needs a loaded
            // protocol with a non-empty FileName.
            loginToolStripMenuItem.Enabled = Program.Service.IsLoged;
            nazwęPlikuToolStripMenuItem.Enabled = protocol != null && protocol.FileName.Length > 0;
        }

        private void loginToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DescriptionTxb.Paste(Program.Service.UserName);
        }

        /// <summary>
        /// When the upload constructor loaded a protocol, the wizard starts on the file page. With
        /// doUpload it moves on to index 1, which enters the working page and starts the upload
        /// without user action.
        /// </summary>
        private void UploadFrm_Load(object sender, EventArgs e)
        {
            if (protocol != null)
            {
                Wizard.NextButton.Enabled = protocol.ValidationResult.IsValid;
                Wizard.SelectedIndex = 0;
            }

            if (doUpload)
                Wizard.SelectedIndex = 1;
        }

        private void UploadFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refuses to close while the worker is uploading; none of the cleanup below runs then.
            e.Cancel = _working;
            if (_working)
                return;

            Program.Service.FileProgressChanged -= Service_FileProgressChanged;
            Program.Service.IsLogedChanged -= Service_IsLogedChanged;

            if (protocol != null)
                protocol.CleanUp();

            // The second collection frees objects that became collectable once their finalizers
            // ran.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            Program.Settings.Save();
        }

        /// <summary>
        /// Runs on a worker thread. _working is set first, so closing is refused for the whole
        /// upload. The worker is passed to Upload so the service can report progress through it.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            _working = true;
            e.Result = Program.Service.Upload(protocol.Document, DescriptionTxb.Text, ChbDiff.Checked, ChbExecuteDiff.Checked, protocol.SendingProtocolType, protocol.ProtocolVersion, ProtocolFactory.Parameters, backgroundWorker1);

        }

        /// <summary>
        /// Runs on the UI thread and expects a FileProgressChangedEventArgs in UserState.
        /// </summary>
        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            var arg = e.UserState as Utilities.FileProgressChangedEventArgs;
            progressBar.Maximum = arg.Count;
            progressBar.Value = arg.Value;
            BytesLbl.Text = string.Format("Przesłano {0}B z {1}B", arg.BytesSend, arg.Bytes);
            // Switching the text to "OK" at END is what makes Wizard_FinishClick open the download
            // form.
            Wizard.ButtonFinishText = arg.ProgressState.Equals(ProgressState.END) ? "OK" : Wizard.ButtonFinishText;
            StatusLbl.Text = arg.Message;
        }

        /// <summary>
        /// Runs whether the upload finished or threw, and clears _working so the form can close
        /// again.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _working = false;
            pictureBox2.Visible = false;
            Wizard.FinishButton.Enabled = true;
        }

        private void ChbDiff_CheckedChanged(object sender, EventArgs e)
        {
            // Only enables or disables ChbExecuteDiff; its checked state is kept when ChbDiff is
            // unchecked.
            ChbExecuteDiff.Enabled = ChbDiff.Checked;
        }
        
        #endregion

        private void Wizard_Load(object sender, EventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }


    }
}
