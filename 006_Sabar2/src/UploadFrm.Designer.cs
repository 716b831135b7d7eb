namespace Sabar2
{
    partial class UploadFrm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UploadFrm));
            this.OpenBtn = new System.Windows.Forms.Button();
            this.InputOpenBtn = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.FileEdt = new System.Windows.Forms.TextBox();
            this.InputViewBtn = new System.Windows.Forms.Button();
            this.Wizard = new Crownwood.Magic.Controls.WizardControl();
            this.FilePage = new Crownwood.Magic.Controls.WizardPage();
            this.ChbExecuteDiff = new System.Windows.Forms.CheckBox();
            this.ChbDiff = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.DescriptionTxb = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.wstawToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nazwęPlikuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bieżącąDatęToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loginToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.nazwęKomputeraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.kopiujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.wklejToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zaznaczWszystkoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.InputValidateBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.WorkingPage = new Crownwood.Magic.Controls.WizardPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.BytesLbl = new System.Windows.Forms.Label();
            this.ServiceLbl = new System.Windows.Forms.Label();
            this.StatusLbl = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.groupBox3.SuspendLayout();
            this.FilePage.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.WorkingPage.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // OpenBtn
            // 
            this.OpenBtn.Image = global::Sabar2.Properties.Resources.openHS;
            this.OpenBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.OpenBtn.Location = new System.Drawing.Point(505, 53);
            this.OpenBtn.Name = "OpenBtn";
            this.OpenBtn.Size = new System.Drawing.Size(93, 23);
            this.OpenBtn.TabIndex = 1;
            this.OpenBtn.Text = "Wczytaj &plik";
            this.OpenBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.OpenBtn.Click += new System.EventHandler(this.OpenBtn_Click);
            // 
            // InputOpenBtn
            // 
            this.InputOpenBtn.Enabled = false;
            this.InputOpenBtn.Image = global::Sabar2.Properties.Resources.XMLFileHS;
            this.InputOpenBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.InputOpenBtn.Location = new System.Drawing.Point(406, 53);
            this.InputOpenBtn.Name = "InputOpenBtn";
            this.InputOpenBtn.Size = new System.Drawing.Size(93, 23);
            this.InputOpenBtn.TabIndex = 2;
            this.InputOpenBtn.Text = "&Otwórz";
            this.InputOpenBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.InputOpenBtn.Click += new System.EventHandler(this.InputOpenBtn_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.FileEdt);
            this.groupBox3.Controls.Add(this.OpenBtn);
            this.groupBox3.Controls.Add(this.InputOpenBtn);
            this.groupBox3.Location = new System.Drawing.Point(7, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(612, 82);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Transza - wybrany plik";
            // 
            // FileEdt
            // 
            this.FileEdt.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.FileEdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FileEdt.Location = new System.Drawing.Point(13, 24);
            this.FileEdt.Name = "FileEdt";
            this.FileEdt.ReadOnly = true;
            this.FileEdt.Size = new System.Drawing.Size(587, 20);
            this.FileEdt.TabIndex = 0;
            // 
            // InputViewBtn
            // 
            this.InputViewBtn.Enabled = false;
            this.InputViewBtn.Image = global::Sabar2.Properties.Resources.EditTableHS;
            this.InputViewBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.InputViewBtn.Location = new System.Drawing.Point(24, 132);
            this.InputViewBtn.Name = "InputViewBtn";
            this.InputViewBtn.Size = new System.Drawing.Size(78, 23);
            this.InputViewBtn.TabIndex = 2;
            this.InputViewBtn.Text = "P&rzeglądaj";
            this.InputViewBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.InputViewBtn.Visible = false;
            this.InputViewBtn.Click += new System.EventHandler(this.InputViewBtn_Click);
            // 
            // Wizard
            // 
            this.Wizard.BackColor = System.Drawing.SystemColors.Control;
            this.Wizard.ButtonBackText = "< Cofnij";
            this.Wizard.ButtonCancelText = "Anuluj";
            this.Wizard.ButtonCloseText = "Zamknij";
            this.Wizard.ButtonFinishText = "Anuluj";
            this.Wizard.ButtonHelpText = "Pomoc";
            this.Wizard.ButtonNextText = "Dalej >";
            this.Wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Wizard.Location = new System.Drawing.Point(0, 0);
            this.Wizard.Name = "Wizard";
            this.Wizard.Picture = ((System.Drawing.Image)(resources.GetObject("Wizard.Picture")));
            this.Wizard.SelectedIndex = 1;
            this.Wizard.Size = new System.Drawing.Size(629, 410);
            this.Wizard.SubTitleColor = System.Drawing.SystemColors.WindowText;
            this.Wizard.SubTitleFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Wizard.TabIndex = 16;
            this.Wizard.Title = "Wysyłanie transzy do przetworzenia w CALRAZO";
            this.Wizard.TitleFont = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Wizard.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
            this.FilePage,
            this.WorkingPage});
            this.Wizard.WizardPageEnter += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.Wizard_WizardPageEnter);
            this.Wizard.CancelClick += new System.EventHandler(this.Wizard_CancelClick);
            this.Wizard.FinishClick += new System.EventHandler(this.Wizard_FinishClick);
            this.Wizard.NextClick += new System.ComponentModel.CancelEventHandler(this.Wizard_NextClick);
            this.Wizard.BackClick += new System.ComponentModel.CancelEventHandler(this.Wizard_BackClick);
            this.Wizard.Load += new System.EventHandler(this.Wizard_Load);
            // 
            // FilePage
            // 
            this.FilePage.CaptionTitle = "Pokaż";
            this.FilePage.Controls.Add(this.ChbExecuteDiff);
            this.FilePage.Controls.Add(this.ChbDiff);
            this.FilePage.Controls.Add(this.groupBox1);
            this.FilePage.Controls.Add(this.label1);
            this.FilePage.Controls.Add(this.InputValidateBtn);
            this.FilePage.Controls.Add(this.label3);
            this.FilePage.Controls.Add(this.groupBox3);
            this.FilePage.Controls.Add(this.InputViewBtn);
            this.FilePage.FullPage = false;
            this.FilePage.Location = new System.Drawing.Point(0, 0);
            this.FilePage.Name = "FilePage";
            this.FilePage.Selected = false;
            this.FilePage.Size = new System.Drawing.Size(629, 281);
            this.FilePage.SubTitle = "Wybierz plik, zawierający transze do wysyłki";
            this.FilePage.TabIndex = 0;
            // 
            // ChbExecuteDiff
            // 
            this.ChbExecuteDiff.AutoSize = true;
            this.ChbExecuteDiff.Location = new System.Drawing.Point(335, 160);
            this.ChbExecuteDiff.Name = "ChbExecuteDiff";
            this.ChbExecuteDiff.Size = new System.Drawing.Size(174, 19);
            this.ChbExecuteDiff.TabIndex = 9;
            this.ChbExecuteDiff.Text = "Przetwórz transzę różnicową";
            this.toolTip1.SetToolTip(this.ChbExecuteDiff, "Zaznaczenie tej opcji spowoduje, że zlecona transza różnicowa zostanie przetworzona w ramach tego samego zlecenia");
            this.ChbExecuteDiff.UseVisualStyleBackColor = true;
            this.ChbExecuteDiff.Visible = false;
            // 
            // ChbDiff
            // 
            this.ChbDiff.AutoSize = true;
            this.ChbDiff.Location = new System.Drawing.Point(127, 160);
            this.ChbDiff.Name = "ChbDiff";
            this.ChbDiff.Size = new System.Drawing.Size(162, 19);
            this.ChbDiff.TabIndex = 8;
            this.ChbDiff.Text = "Pobierz transzę różnicową";
            this.toolTip1.SetToolTip(this.ChbDiff, "Zaznaczenie tej opcji spowoduje, że zlecona transza nie zostanie przetworzona.");
            this.ChbDiff.UseVisualStyleBackColor = true;
            this.ChbDiff.Visible = false;
            this.ChbDiff.CheckedChanged += new System.EventHandler(this.ChbDiff_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.DescriptionTxb);
            this.groupBox1.Location = new System.Drawing.Point(12, 196);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(607, 86);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dodaj własny opis transzy";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // DescriptionTxb
            // 
            this.DescriptionTxb.ContextMenuStrip = this.contextMenuStrip1;
            this.DescriptionTxb.Location = new System.Drawing.Point(12, 20);
            this.DescriptionTxb.Multiline = true;
            this.DescriptionTxb.Name = "DescriptionTxb";
            this.DescriptionTxb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.DescriptionTxb.Size = new System.Drawing.Size(581, 58);
            this.DescriptionTxb.TabIndex = 0;
            this.DescriptionTxb.Enter += new System.EventHandler(this.DescriptionTxb_Enter);
            this.DescriptionTxb.Leave += new System.EventHandler(this.DescriptionTxb_Leave);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wstawToolStripMenuItem,
            this.toolStripMenuItem1,
            this.kopiujToolStripMenuItem,
            this.wklejToolStripMenuItem,
            this.zaznaczWszystkoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(167, 98);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // wstawToolStripMenuItem
            // 
            this.wstawToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nazwęPlikuToolStripMenuItem,
            this.bieżącąDatęToolStripMenuItem,
            this.loginToolStripMenuItem,
            this.nazwęKomputeraToolStripMenuItem});
            this.wstawToolStripMenuItem.Name = "wstawToolStripMenuItem";
            this.wstawToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.wstawToolStripMenuItem.Text = "Wstaw";
            this.wstawToolStripMenuItem.DropDownOpening += new System.EventHandler(this.wstawToolStripMenuItem_DropDownOpening);
            // 
            // nazwęPlikuToolStripMenuItem
            // 
            this.nazwęPlikuToolStripMenuItem.Name = "nazwęPlikuToolStripMenuItem";
            this.nazwęPlikuToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.nazwęPlikuToolStripMenuItem.Text = "Nazwę pliku";
            this.nazwęPlikuToolStripMenuItem.Click += new System.EventHandler(this.nazwęPlikuToolStripMenuItem_Click);
            // 
            // bieżącąDatęToolStripMenuItem
            // 
            this.bieżącąDatęToolStripMenuItem.Name = "bieżącąDatęToolStripMenuItem";
            this.bieżącąDatęToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.bieżącąDatęToolStripMenuItem.Text = "Bieżącą datę";
            this.bieżącąDatęToolStripMenuItem.Click += new System.EventHandler(this.bieżącąDatęToolStripMenuItem_Click);
            // 
            // loginToolStripMenuItem
            // 
            this.loginToolStripMenuItem.Name = "loginToolStripMenuItem";
            this.loginToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.loginToolStripMenuItem.Text = "Login";
            this.loginToolStripMenuItem.Click += new System.EventHandler(this.loginToolStripMenuItem_Click);
            // 
            // nazwęKomputeraToolStripMenuItem
            // 
            this.nazwęKomputeraToolStripMenuItem.Name = "nazwęKomputeraToolStripMenuItem";
            this.nazwęKomputeraToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.nazwęKomputeraToolStripMenuItem.Text = "Nazwę komputera";
            this.nazwęKomputeraToolStripMenuItem.Click += new System.EventHandler(this.nazwęKomputeraToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(163, 6);
            // 
            // kopiujToolStripMenuItem
            // 
            this.kopiujToolStripMenuItem.Name = "kopiujToolStripMenuItem";
            this.kopiujToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.kopiujToolStripMenuItem.Text = "Kopiuj";
            this.kopiujToolStripMenuItem.Click += new System.EventHandler(this.kopiujToolStripMenuItem_Click);
            // 
            // wklejToolStripMenuItem
            // 
            this.wklejToolStripMenuItem.Name = "wklejToolStripMenuItem";
            this.wklejToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.wklejToolStripMenuItem.Text = "Wklej";
            this.wklejToolStripMenuItem.Click += new System.EventHandler(this.wklejToolStripMenuItem_Click);
            // 
            // zaznaczWszystkoToolStripMenuItem
            // 
            this.zaznaczWszystkoToolStripMenuItem.Name = "zaznaczWszystkoToolStripMenuItem";
            this.zaznaczWszystkoToolStripMenuItem.Size = new System.Drawing.Size(166, 22);
            this.zaznaczWszystkoToolStripMenuItem.Text = "Zaznacz wszystko";
            this.zaznaczWszystkoToolStripMenuItem.Click += new System.EventHandler(this.zaznaczWszystkoToolStripMenuItem_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(124, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(454, 38);
            this.label1.TabIndex = 6;
            this.label1.Text = "Sprawdź ponownie poprawność wczytanej transzy.";
            // 
            // InputValidateBtn
            // 
            this.InputValidateBtn.Enabled = false;
            this.InputValidateBtn.Image = global::Sabar2.Properties.Resources.CheckGrammarHS;
            this.InputValidateBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.InputValidateBtn.Location = new System.Drawing.Point(24, 90);
            this.InputValidateBtn.Name = "InputValidateBtn";
            this.InputValidateBtn.Size = new System.Drawing.Size(78, 23);
            this.InputValidateBtn.TabIndex = 3;
            this.InputValidateBtn.Text = "&Sprawdź";
            this.InputValidateBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.InputValidateBtn.Click += new System.EventHandler(this.InputValidateBtn_Click);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(124, 132);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(457, 40);
            this.label3.TabIndex = 5;
            this.label3.Text = "Przeglądaj plik w postaci tabeli.\r\n";
            this.label3.Visible = false;
            // 
            // WorkingPage
            // 
            this.WorkingPage.CaptionTitle = "(Page Title)";
            this.WorkingPage.Controls.Add(this.groupBox4);
            this.WorkingPage.FullPage = false;
            this.WorkingPage.Location = new System.Drawing.Point(0, 0);
            this.WorkingPage.Name = "WorkingPage";
            this.WorkingPage.Size = new System.Drawing.Size(629, 281);
            this.WorkingPage.SubTitle = "Trwa przesyłanie danych na serwer";
            this.WorkingPage.TabIndex = 6;
            this.WorkingPage.Title = "Praca";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.pictureBox2);
            this.groupBox4.Controls.Add(this.BytesLbl);
            this.groupBox4.Controls.Add(this.ServiceLbl);
            this.groupBox4.Controls.Add(this.StatusLbl);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.progressBar);
            this.groupBox4.Location = new System.Drawing.Point(8, 7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(615, 225);
            this.groupBox4.TabIndex = 11;
            this.groupBox4.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Sabar2.Properties.Resources.UPload_00;
            this.pictureBox2.Location = new System.Drawing.Point(166, 148);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(272, 60);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 22;
            this.pictureBox2.TabStop = false;
            // 
            // BytesLbl
            // 
            this.BytesLbl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.BytesLbl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BytesLbl.Location = new System.Drawing.Point(163, 99);
            this.BytesLbl.Name = "BytesLbl";
            this.BytesLbl.Size = new System.Drawing.Size(264, 23);
            this.BytesLbl.TabIndex = 20;
            this.BytesLbl.Text = "Przesłano {0}B z {1}B";
            this.BytesLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ServiceLbl
            // 
            this.ServiceLbl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.ServiceLbl.ForeColor = System.Drawing.Color.Maroon;
            this.ServiceLbl.Location = new System.Drawing.Point(19, 51);
            this.ServiceLbl.Name = "ServiceLbl";
            this.ServiceLbl.Size = new System.Drawing.Size(573, 16);
            this.ServiceLbl.TabIndex = 19;
            this.ServiceLbl.Text = "...";
            this.ServiceLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StatusLbl
            // 
            this.StatusLbl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.StatusLbl.ForeColor = System.Drawing.Color.Maroon;
            this.StatusLbl.Location = new System.Drawing.Point(16, 122);
            this.StatusLbl.Name = "StatusLbl";
            this.StatusLbl.Size = new System.Drawing.Size(576, 23);
            this.StatusLbl.TabIndex = 1;
            this.StatusLbl.Text = "Proszę czekać...";
            this.StatusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(16, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(576, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Trwa przesyłanie danych na serwis ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(16, 80);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(576, 16);
            this.progressBar.TabIndex = 12;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // UploadFrm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(629, 410);
            this.Controls.Add(this.Wizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UploadFrm";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wysyłanie transzy do CALRAZO";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UploadFrm_FormClosing);
            this.Load += new System.EventHandler(this.UploadFrm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UploadFrm_KeyPress);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.FilePage.ResumeLayout(false);
            this.FilePage.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.WorkingPage.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox3;
        private Crownwood.Magic.Controls.WizardPage FilePage;
        private Crownwood.Magic.Controls.WizardPage WorkingPage;
        private Crownwood.Magic.Controls.WizardControl Wizard;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label StatusLbl;
        private System.Windows.Forms.Button InputViewBtn;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Label ServiceLbl;
        private System.Windows.Forms.Button OpenBtn;
        private System.Windows.Forms.Button InputOpenBtn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button InputValidateBtn;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox FileEdt;
        private System.Windows.Forms.Label BytesLbl;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox DescriptionTxb;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem wstawToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nazwęPlikuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bieżącąDatęToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loginToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem nazwęKomputeraToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem kopiujToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem wklejToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zaznaczWszystkoToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox ChbDiff;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.CheckBox ChbExecuteDiff;
    }
}
