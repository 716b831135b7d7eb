namespace Sabar2 {
    partial class DownloadFrm {
        private System.ComponentModel.IContainer components;
        private Crownwood.Magic.Controls.WizardPage WorkingPage;
        private Crownwood.Magic.Controls.WizardPage ResultPage;
        private Crownwood.Magic.Controls.WizardControl Wizard;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label CountLbl;
        private System.Windows.Forms.Label SuccessLbl;
        private System.Windows.Forms.Label FailLbl;
        private System.Windows.Forms.Button SaveBtn;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label BytesLbl;
        private System.Windows.Forms.Label ServiceLbl;
        private System.Windows.Forms.Label StatusLbl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ProgressBar progressBar;
        private Crownwood.Magic.Controls.WizardPage JobsPage;
        private System.Windows.Forms.CheckBox cbDownloadFilterReady;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button InputOpenBtn;
        private System.Windows.Forms.Button InputViewBtn;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DataGridView JobsGrid;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Sabar2.DataComponents.JobsDataset jobsDataset1;
        private System.Windows.Forms.BindingSource bindingSource1;
        private System.Windows.Forms.GroupBox gbDownloadControl;
        private System.Windows.Forms.Button CancelJobBtn;
        private System.Windows.Forms.Button showDetailsBtn;
        private System.Windows.Forms.Button refreshBtn;
        private System.Windows.Forms.TextBox descriptionTxb;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Label errorLbl;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.NumericUpDown autoRefreshTimeNpd;
        private System.Windows.Forms.CheckBox autoRefreshChb;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel BtnGetRepeat;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private System.Windows.Forms.DataGridViewTextBoxColumn date;
        private System.Windows.Forms.DataGridViewTextBoxColumn numberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn statusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn progressDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn queueNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn loginNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.GroupBox gbDownloadFilter;
        private System.Windows.Forms.DateTimePicker dtpDownloadFilterDateTo;
        private System.Windows.Forms.Label lDownloadFilterTo;
        private System.Windows.Forms.Label lDownloadFilterFrom;
        private System.Windows.Forms.DateTimePicker dtpDownloadFilterDateFrom;
        private System.Windows.Forms.CheckBox cbDownoladFilterError;
        private System.Windows.Forms.CheckBox cbDownloadFilterWaitingJobs;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DownloadFrm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.Wizard = new Crownwood.Magic.Controls.WizardControl();
            this.JobsPage = new Crownwood.Magic.Controls.WizardPage();
            this.JobsGrid = new System.Windows.Forms.DataGridView();
            this.date = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.numberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.progressDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.queueNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.loginNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.jobsDataset1 = new Sabar2.DataComponents.JobsDataset();
            this.gbDownloadFilter = new System.Windows.Forms.GroupBox();
            this.cbDownloadFilterWaitingJobs = new System.Windows.Forms.CheckBox();
            this.cbDownoladFilterError = new System.Windows.Forms.CheckBox();
            this.dtpDownloadFilterDateTo = new System.Windows.Forms.DateTimePicker();
            this.lDownloadFilterTo = new System.Windows.Forms.Label();
            this.lDownloadFilterFrom = new System.Windows.Forms.Label();
            this.dtpDownloadFilterDateFrom = new System.Windows.Forms.DateTimePicker();
            this.cbDownloadFilterReady = new System.Windows.Forms.CheckBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.descriptionTxb = new System.Windows.Forms.TextBox();
            this.gbDownloadControl = new System.Windows.Forms.GroupBox();
            this.autoRefreshChb = new System.Windows.Forms.CheckBox();
            this.refreshBtn = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.showDetailsBtn = new System.Windows.Forms.Button();
            this.autoRefreshTimeNpd = new System.Windows.Forms.NumericUpDown();
            this.CancelJobBtn = new System.Windows.Forms.Button();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.WorkingPage = new Crownwood.Magic.Controls.WizardPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.BytesLbl = new System.Windows.Forms.Label();
            this.ServiceLbl = new System.Windows.Forms.Label();
            this.StatusLbl = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.ResultPage = new Crownwood.Magic.Controls.WizardPage();
            this.label6 = new System.Windows.Forms.Label();
            this.SaveBtn = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.InputOpenBtn = new System.Windows.Forms.Button();
            this.InputViewBtn = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.BtnGetRepeat = new System.Windows.Forms.LinkLabel();
            this.FailLbl = new System.Windows.Forms.Label();
            this.SuccessLbl = new System.Windows.Forms.Label();
            this.CountLbl = new System.Windows.Forms.Label();
            this.errorLbl = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.JobsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.JobsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobsDataset1)).BeginInit();
            this.gbDownloadFilter.SuspendLayout();
            this.gbDownloadControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoRefreshTimeNpd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.WorkingPage.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.ResultPage.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Interval = 300000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // Wizard
            // 
            this.Wizard.BackColor = System.Drawing.SystemColors.Control;
            this.Wizard.BackgroundImage = global::Sabar2.Properties.Resources.banner;
            this.Wizard.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Wizard.ButtonBackText = "Cofnij";
            this.Wizard.ButtonCancelText = "Anuluj";
            this.Wizard.ButtonCloseText = "Zamknij";
            this.Wizard.ButtonFinishText = "Zakończ";
            this.Wizard.ButtonHelpText = "Pomoc";
            this.Wizard.ButtonNextText = "Pobierz";
            this.Wizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Wizard.Location = new System.Drawing.Point(0, 0);
            this.Wizard.Name = "Wizard";
            this.Wizard.Picture = ((System.Drawing.Image)(resources.GetObject("Wizard.Picture")));
            this.Wizard.SelectedIndex = 2;
            this.Wizard.Size = new System.Drawing.Size(725, 549);
            this.Wizard.SubTitleColor = System.Drawing.SystemColors.WindowText;
            this.Wizard.SubTitleFont = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
            this.Wizard.TabIndex = 16;
            this.Wizard.Title = "Wyniki przetwarzania wysłanych transz do CALRAZO";
            this.Wizard.TitleFont = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.Wizard.WizardPages.AddRange(new Crownwood.Magic.Controls.WizardPage[] {
                this.JobsPage,
                this.WorkingPage,
                this.ResultPage});
            this.Wizard.WizardPageEnter += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.Wizard_WizardPageEnter);
            this.Wizard.WizardPageLeave += new Crownwood.Magic.Controls.WizardControl.WizardPageHandler(this.Wizard_WizardPageLeave);
            this.Wizard.CancelClick += new System.EventHandler(this.Wizard_CancelClick);
            this.Wizard.FinishClick += new System.EventHandler(this.Wizard_FinishClick);
            this.Wizard.NextClick += new System.ComponentModel.CancelEventHandler(this.Wizard_NextClick);
            // 
            // JobsPage
            // 
            this.JobsPage.CaptionTitle = "Zlecone transze";
            this.JobsPage.Controls.Add(this.JobsGrid);
            this.JobsPage.Controls.Add(this.gbDownloadFilter);
            this.JobsPage.Controls.Add(this.splitter1);
            this.JobsPage.Controls.Add(this.descriptionTxb);
            this.JobsPage.Controls.Add(this.gbDownloadControl);
            this.JobsPage.Controls.Add(this.pictureBox3);
            this.JobsPage.FullPage = false;
            this.JobsPage.Location = new System.Drawing.Point(0, 0);
            this.JobsPage.Name = "JobsPage";
            this.JobsPage.Selected = false;
            this.JobsPage.Size = new System.Drawing.Size(725, 420);
            this.JobsPage.SubTitle = "Wybierz transzę, dla której chcesz pobrać wyniki";
            this.JobsPage.TabIndex = 8;
            this.JobsPage.Title = "Wybór zlecenia";
            // 
            // JobsGrid
            // 
            this.JobsGrid.AllowUserToAddRows = false;
            this.JobsGrid.AllowUserToDeleteRows = false;
            this.JobsGrid.AllowUserToOrderColumns = true;
            this.JobsGrid.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            this.JobsGrid.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.JobsGrid.AutoGenerateColumns = false;
            this.JobsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
            this.JobsGrid.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.JobsGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.JobsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
                this.date,
                this.numberDataGridViewTextBoxColumn,
                this.statusDataGridViewTextBoxColumn,
                this.progressDataGridViewTextBoxColumn,
                this.queueNumber,
                this.loginNameDataGridViewTextBoxColumn});
            this.JobsGrid.DataSource = this.bindingSource1;
            this.JobsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.JobsGrid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.JobsGrid.Location = new System.Drawing.Point(0, 60);
            this.JobsGrid.MultiSelect = false;
            this.JobsGrid.Name = "JobsGrid";
            this.JobsGrid.ReadOnly = true;
            this.JobsGrid.RowHeadersVisible = false;
            this.JobsGrid.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.JobsGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.JobsGrid.Size = new System.Drawing.Size(725, 258);
            this.JobsGrid.TabIndex = 2;
            this.JobsGrid.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.JobsGrid_CellMouseDoubleClick);
            // 
            // date
            // 
            this.date.DataPropertyName = "date";
            dataGridViewCellStyle2.Format = "f";
            dataGridViewCellStyle2.NullValue = null;
            this.date.DefaultCellStyle = dataGridViewCellStyle2;
            this.date.FillWeight = 150F;
            this.date.HeaderText = "Data";
            this.date.Name = "date";
            this.date.ReadOnly = true;
            this.date.ToolTipText = "Data zlecenia";
            this.date.Width = 150;
            // 
            // numberDataGridViewTextBoxColumn
            // 
            this.numberDataGridViewTextBoxColumn.DataPropertyName = "number";
            this.numberDataGridViewTextBoxColumn.FillWeight = 60F;
            this.numberDataGridViewTextBoxColumn.HeaderText = "Numer";
            this.numberDataGridViewTextBoxColumn.Name = "numberDataGridViewTextBoxColumn";
            this.numberDataGridViewTextBoxColumn.ReadOnly = true;
            this.numberDataGridViewTextBoxColumn.ToolTipText = "Numer zlecenia";
            this.numberDataGridViewTextBoxColumn.Width = 60;
            // 
            // statusDataGridViewTextBoxColumn
            // 
            this.statusDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.statusDataGridViewTextBoxColumn.DataPropertyName = "status";
            this.statusDataGridViewTextBoxColumn.FillWeight = 190F;
            this.statusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.statusDataGridViewTextBoxColumn.Name = "statusDataGridViewTextBoxColumn";
            this.statusDataGridViewTextBoxColumn.ReadOnly = true;
            this.statusDataGridViewTextBoxColumn.ToolTipText = "Status zlecenia";
            // 
            // progressDataGridViewTextBoxColumn
            // 
            this.progressDataGridViewTextBoxColumn.DataPropertyName = "progress";
            dataGridViewCellStyle3.Format = "0 %";
            dataGridViewCellStyle3.NullValue = null;
            this.progressDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.progressDataGridViewTextBoxColumn.FillWeight = 70F;
            this.progressDataGridViewTextBoxColumn.HeaderText = "Postęp";
            this.progressDataGridViewTextBoxColumn.Name = "progressDataGridViewTextBoxColumn";
            this.progressDataGridViewTextBoxColumn.ReadOnly = true;
            this.progressDataGridViewTextBoxColumn.ToolTipText = "Postęp w przetwarzaniu zlecenia";
            this.progressDataGridViewTextBoxColumn.Width = 70;
            // 
            // queueNumber
            // 
            this.queueNumber.DataPropertyName = "queueNumber";
            dataGridViewCellStyle4.NullValue = "-";
            this.queueNumber.DefaultCellStyle = dataGridViewCellStyle4;
            this.queueNumber.FillWeight = 60F;
            this.queueNumber.HeaderText = "Kolejka";
            this.queueNumber.Name = "queueNumber";
            this.queueNumber.ReadOnly = true;
            this.queueNumber.Width = 60;
            // 
            // loginNameDataGridViewTextBoxColumn
            // 
            this.loginNameDataGridViewTextBoxColumn.DataPropertyName = "loginName";
            this.loginNameDataGridViewTextBoxColumn.FillWeight = 110F;
            this.loginNameDataGridViewTextBoxColumn.HeaderText = "Login";
            this.loginNameDataGridViewTextBoxColumn.Name = "loginNameDataGridViewTextBoxColumn";
            this.loginNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.loginNameDataGridViewTextBoxColumn.ToolTipText = "Login zlecający";
            this.loginNameDataGridViewTextBoxColumn.Width = 110;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "Queue";
            this.bindingSource1.DataSource = this.jobsDataset1;
            this.bindingSource1.Filter = "statusCode=2";
            this.bindingSource1.CurrentChanged += new System.EventHandler(this.bindingSource1_CurrentChanged);
            // 
            // jobsDataset1
            // 
            this.jobsDataset1.DataSetName = "JobsDataset";
            this.jobsDataset1.Locale = new System.Globalization.CultureInfo("en-US");
            this.jobsDataset1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gbDownloadFilter
            // 
            this.gbDownloadFilter.Controls.Add(this.cbDownloadFilterWaitingJobs);
            this.gbDownloadFilter.Controls.Add(this.cbDownoladFilterError);
            this.gbDownloadFilter.Controls.Add(this.dtpDownloadFilterDateTo);
            this.gbDownloadFilter.Controls.Add(this.lDownloadFilterTo);
            this.gbDownloadFilter.Controls.Add(this.lDownloadFilterFrom);
            this.gbDownloadFilter.Controls.Add(this.dtpDownloadFilterDateFrom);
            this.gbDownloadFilter.Controls.Add(this.cbDownloadFilterReady);
            this.gbDownloadFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbDownloadFilter.Location = new System.Drawing.Point(0, 0);
            this.gbDownloadFilter.Name = "gbDownloadFilter";
            this.gbDownloadFilter.Size = new System.Drawing.Size(725, 60);
            this.gbDownloadFilter.TabIndex = 8;
            this.gbDownloadFilter.TabStop = false;
            this.gbDownloadFilter.Text = "Filtr";
            // 
            // cbDownloadFilterWaitingJobs
            // 
            this.cbDownloadFilterWaitingJobs.AutoSize = true;
            this.cbDownloadFilterWaitingJobs.Checked = true;
            this.cbDownloadFilterWaitingJobs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDownloadFilterWaitingJobs.Location = new System.Drawing.Point(486, 24);
            this.cbDownloadFilterWaitingJobs.Margin = new System.Windows.Forms.Padding(5);
            this.cbDownloadFilterWaitingJobs.Name = "cbDownloadFilterWaitingJobs";
            this.cbDownloadFilterWaitingJobs.Size = new System.Drawing.Size(86, 19);
            this.cbDownloadFilterWaitingJobs.TabIndex = 5;
            this.cbDownloadFilterWaitingJobs.Text = "Oczekujące";
            this.cbDownloadFilterWaitingJobs.CheckedChanged += new System.EventHandler(this.FilterChangedValues);
            // 
            // cbDownoladFilterError
            // 
            this.cbDownoladFilterError.AutoSize = true;
            this.cbDownoladFilterError.Checked = true;
            this.cbDownoladFilterError.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDownoladFilterError.Location = new System.Drawing.Point(659, 24);
            this.cbDownoladFilterError.Margin = new System.Windows.Forms.Padding(5);
            this.cbDownoladFilterError.Name = "cbDownoladFilterError";
            this.cbDownoladFilterError.Size = new System.Drawing.Size(62, 19);
            this.cbDownoladFilterError.TabIndex = 4;
            this.cbDownoladFilterError.Text = "Błędne";
            this.cbDownoladFilterError.CheckedChanged += new System.EventHandler(this.FilterChangedValues);
            // 
            // dtpDownloadFilterDateTo
            // 
            this.dtpDownloadFilterDateTo.Location = new System.Drawing.Point(274, 22);
            this.dtpDownloadFilterDateTo.Name = "dtpDownloadFilterDateTo";
            this.dtpDownloadFilterDateTo.Size = new System.Drawing.Size(200, 23);
            this.dtpDownloadFilterDateTo.TabIndex = 3;
            this.dtpDownloadFilterDateTo.Value = new System.DateTime(2014, 3, 26, 8, 11, 22, 0);
            this.dtpDownloadFilterDateTo.ValueChanged += new System.EventHandler(this.FilterChangedValues);
            // 
            // lDownloadFilterTo
            // 
            this.lDownloadFilterTo.AutoSize = true;
            this.lDownloadFilterTo.Location = new System.Drawing.Point(247, 28);
            this.lDownloadFilterTo.Name = "lDownloadFilterTo";
            this.lDownloadFilterTo.Size = new System.Drawing.Size(21, 15);
            this.lDownloadFilterTo.TabIndex = 2;
            this.lDownloadFilterTo.Text = "do";
            // 
            // lDownloadFilterFrom
            // 
            this.lDownloadFilterFrom.AutoSize = true;
            this.lDownloadFilterFrom.Location = new System.Drawing.Point(12, 28);
            this.lDownloadFilterFrom.Name = "lDownloadFilterFrom";
            this.lDownloadFilterFrom.Size = new System.Drawing.Size(23, 15);
            this.lDownloadFilterFrom.TabIndex = 1;
            this.lDownloadFilterFrom.Text = "Od";
            // 
            // dtpDownloadFilterDateFrom
            // 
            this.dtpDownloadFilterDateFrom.Location = new System.Drawing.Point(41, 22);
            this.dtpDownloadFilterDateFrom.Name = "dtpDownloadFilterDateFrom";
            this.dtpDownloadFilterDateFrom.Size = new System.Drawing.Size(200, 23);
            this.dtpDownloadFilterDateFrom.TabIndex = 0;
            this.dtpDownloadFilterDateFrom.ValueChanged += new System.EventHandler(this.FilterChangedValues);
            // 
            // cbDownloadFilterReady
            // 
            this.cbDownloadFilterReady.AutoSize = true;
            this.cbDownloadFilterReady.Checked = true;
            this.cbDownloadFilterReady.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbDownloadFilterReady.Location = new System.Drawing.Point(582, 24);
            this.cbDownloadFilterReady.Margin = new System.Windows.Forms.Padding(5);
            this.cbDownloadFilterReady.Name = "cbDownloadFilterReady";
            this.cbDownloadFilterReady.Size = new System.Drawing.Size(67, 19);
            this.cbDownloadFilterReady.TabIndex = 1;
            this.cbDownloadFilterReady.Text = "Gotowe";
            this.cbDownloadFilterReady.CheckedChanged += new System.EventHandler(this.FilterChangedValues);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 318);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(725, 3);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // descriptionTxb
            // 
            this.descriptionTxb.BackColor = System.Drawing.SystemColors.Window;
            this.descriptionTxb.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.descriptionTxb.Location = new System.Drawing.Point(0, 321);
            this.descriptionTxb.Multiline = true;
            this.descriptionTxb.Name = "descriptionTxb";
            this.descriptionTxb.ReadOnly = true;
            this.descriptionTxb.Size = new System.Drawing.Size(725, 53);
            this.descriptionTxb.TabIndex = 6;
            this.descriptionTxb.VisibleChanged += new System.EventHandler(this.descriptionTxb_VisibleChanged);
            // 
            // gbDownloadControl
            // 
            this.gbDownloadControl.Controls.Add(this.autoRefreshChb);
            this.gbDownloadControl.Controls.Add(this.refreshBtn);
            this.gbDownloadControl.Controls.Add(this.label5);
            this.gbDownloadControl.Controls.Add(this.showDetailsBtn);
            this.gbDownloadControl.Controls.Add(this.autoRefreshTimeNpd);
            this.gbDownloadControl.Controls.Add(this.CancelJobBtn);
            this.gbDownloadControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbDownloadControl.Location = new System.Drawing.Point(0, 374);
            this.gbDownloadControl.Name = "gbDownloadControl";
            this.gbDownloadControl.Padding = new System.Windows.Forms.Padding(3, 0, 3, 8);
            this.gbDownloadControl.Size = new System.Drawing.Size(725, 46);
            this.gbDownloadControl.TabIndex = 7;
            this.gbDownloadControl.TabStop = false;
            this.gbDownloadControl.Text = "Operacje";
            // 
            // autoRefreshChb
            // 
            this.autoRefreshChb.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.autoRefreshChb.AutoSize = true;
            this.autoRefreshChb.Location = new System.Drawing.Point(486, 22);
            this.autoRefreshChb.Name = "autoRefreshChb";
            this.autoRefreshChb.Size = new System.Drawing.Size(132, 19);
            this.autoRefreshChb.TabIndex = 0;
            this.autoRefreshChb.Text = "Autoodświeżanie co";
            this.autoRefreshChb.UseVisualStyleBackColor = true;
            this.autoRefreshChb.CheckedChanged += new System.EventHandler(this.autoRefreshChb_CheckedChanged);
            // 
            // refreshBtn
            // 
            this.refreshBtn.Image = global::Sabar2.Properties.Resources.RepeatHS;
            this.refreshBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.refreshBtn.Location = new System.Drawing.Point(212, 19);
            this.refreshBtn.Name = "refreshBtn";
            this.refreshBtn.Size = new System.Drawing.Size(83, 23);
            this.refreshBtn.TabIndex = 4;
            this.refreshBtn.Text = "Odśwież";
            this.refreshBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.refreshBtn.UseVisualStyleBackColor = true;
            this.refreshBtn.Click += new System.EventHandler(this.Refresh_Click);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(674, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 15);
            this.label5.TabIndex = 3;
            this.label5.Text = "minut";
            // 
            // showDetailsBtn
            // 
            this.showDetailsBtn.Enabled = false;
            this.showDetailsBtn.Image = global::Sabar2.Properties.Resources.ZoomHS;
            this.showDetailsBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.showDetailsBtn.Location = new System.Drawing.Point(119, 19);
            this.showDetailsBtn.Name = "showDetailsBtn";
            this.showDetailsBtn.Size = new System.Drawing.Size(87, 23);
            this.showDetailsBtn.TabIndex = 3;
            this.showDetailsBtn.Text = "Szczegóły";
            this.showDetailsBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.showDetailsBtn.UseVisualStyleBackColor = true;
            this.showDetailsBtn.Click += new System.EventHandler(this.showDetailsBtn_Click);
            // 
            // autoRefreshTimeNpd
            // 
            this.autoRefreshTimeNpd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.autoRefreshTimeNpd.Location = new System.Drawing.Point(624, 19);
            this.autoRefreshTimeNpd.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.autoRefreshTimeNpd.Name = "autoRefreshTimeNpd";
            this.autoRefreshTimeNpd.Size = new System.Drawing.Size(44, 23);
            this.autoRefreshTimeNpd.TabIndex = 1;
            this.autoRefreshTimeNpd.Value = new decimal(new int[] {5, 0, 0, 0});
            // 
            // CancelJobBtn
            // 
            this.CancelJobBtn.Image = ((System.Drawing.Image)(resources.GetObject("CancelJobBtn.Image")));
            this.CancelJobBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancelJobBtn.Location = new System.Drawing.Point(6, 19);
            this.CancelJobBtn.Name = "CancelJobBtn";
            this.CancelJobBtn.Size = new System.Drawing.Size(107, 23);
            this.CancelJobBtn.TabIndex = 2;
            this.CancelJobBtn.Text = "Anuluj zlecenie";
            this.CancelJobBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.CancelJobBtn.UseVisualStyleBackColor = true;
            this.CancelJobBtn.Click += new System.EventHandler(this.CancelJobBtn_Click);
            // 
            // pictureBox3
            // 
            this.pictureBox3.BackColor = System.Drawing.Color.White;
            this.pictureBox3.Image = global::Sabar2.Properties.Resources.download_FTP_00;
            this.pictureBox3.Location = new System.Drawing.Point(170, 115);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(272, 60);
            this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox3.TabIndex = 3;
            this.pictureBox3.TabStop = false;
            // 
            // WorkingPage
            // 
            this.WorkingPage.CaptionTitle = "(Page Title)";
            this.WorkingPage.Controls.Add(this.groupBox4);
            this.WorkingPage.FullPage = false;
            this.WorkingPage.Location = new System.Drawing.Point(0, 0);
            this.WorkingPage.Name = "WorkingPage";
            this.WorkingPage.Selected = false;
            this.WorkingPage.Size = new System.Drawing.Size(725, 420);
            this.WorkingPage.SubTitle = "Trwa pobieranie danych z serwera";
            this.WorkingPage.TabIndex = 6;
            this.WorkingPage.Title = "Praca";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.pictureBox2);
            this.groupBox4.Controls.Add(this.BytesLbl);
            this.groupBox4.Controls.Add(this.ServiceLbl);
            this.groupBox4.Controls.Add(this.StatusLbl);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.progressBar);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(10);
            this.groupBox4.Size = new System.Drawing.Size(725, 420);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Sabar2.Properties.Resources.download_FTP_00;
            this.pictureBox2.Location = new System.Drawing.Point(266, 167);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(272, 60);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 21;
            this.pictureBox2.TabStop = false;
            // 
            // BytesLbl
            // 
            this.BytesLbl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.BytesLbl.ForeColor = System.Drawing.SystemColors.WindowText;
            this.BytesLbl.Location = new System.Drawing.Point(217, 111);
            this.BytesLbl.Name = "BytesLbl";
            this.BytesLbl.Size = new System.Drawing.Size(357, 23);
            this.BytesLbl.TabIndex = 20;
            this.BytesLbl.Text = "Przesłano {0}B z {1}B";
            this.BytesLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ServiceLbl
            // 
            this.ServiceLbl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.ServiceLbl.ForeColor = System.Drawing.Color.Maroon;
            this.ServiceLbl.Location = new System.Drawing.Point(228, 51);
            this.ServiceLbl.Name = "ServiceLbl";
            this.ServiceLbl.Size = new System.Drawing.Size(352, 16);
            this.ServiceLbl.TabIndex = 19;
            this.ServiceLbl.Text = "...";
            this.ServiceLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // StatusLbl
            // 
            this.StatusLbl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.StatusLbl.ForeColor = System.Drawing.Color.Maroon;
            this.StatusLbl.Location = new System.Drawing.Point(109, 134);
            this.StatusLbl.Name = "StatusLbl";
            this.StatusLbl.Size = new System.Drawing.Size(576, 23);
            this.StatusLbl.TabIndex = 1;
            this.StatusLbl.Text = "Proszę czekać...";
            this.StatusLbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(304, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(192, 16);
            this.label4.TabIndex = 0;
            this.label4.Text = "Trwa pobieranie danych z serwisu";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(13, 82);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(699, 26);
            this.progressBar.TabIndex = 12;
            // 
            // ResultPage
            // 
            this.ResultPage.CaptionTitle = "Uzyskane wyniki";
            this.ResultPage.Controls.Add(this.label6);
            this.ResultPage.Controls.Add(this.SaveBtn);
            this.ResultPage.Controls.Add(this.label3);
            this.ResultPage.Controls.Add(this.label2);
            this.ResultPage.Controls.Add(this.InputOpenBtn);
            this.ResultPage.Controls.Add(this.InputViewBtn);
            this.ResultPage.Controls.Add(this.groupBox5);
            this.ResultPage.FullPage = false;
            this.ResultPage.Location = new System.Drawing.Point(0, 0);
            this.ResultPage.Name = "ResultPage";
            this.ResultPage.Padding = new System.Windows.Forms.Padding(10);
            this.ResultPage.Size = new System.Drawing.Size(725, 420);
            this.ResultPage.SubTitle = "Pobieranie zakończone - zapisywanie wyników";
            this.ResultPage.TabIndex = 7;
            this.ResultPage.Title = "Wyniki";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(116, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(250, 15);
            this.label6.TabIndex = 15;
            this.label6.Text = "Zapisz transzę wynikową na dysku komputera.";
            // 
            // SaveBtn
            // 
            this.SaveBtn.Image = global::Sabar2.Properties.Resources.saveHS;
            this.SaveBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.SaveBtn.Location = new System.Drawing.Point(16, 90);
            this.SaveBtn.Name = "SaveBtn";
            this.SaveBtn.Size = new System.Drawing.Size(87, 23);
            this.SaveBtn.TabIndex = 12;
            this.SaveBtn.Text = "&Zapisz";
            this.SaveBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SaveBtn.Click += new System.EventHandler(this.SaveBtn_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(116, 195);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(171, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "Przeglądaj plik w postaci tabeli.\r\n";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(116, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "Otwórz wybrany plik w nowym oknie. \r\n";
            // 
            // InputOpenBtn
            // 
            this.InputOpenBtn.Image = global::Sabar2.Properties.Resources.XMLFileHS;
            this.InputOpenBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.InputOpenBtn.Location = new System.Drawing.Point(16, 141);
            this.InputOpenBtn.Name = "InputOpenBtn";
            this.InputOpenBtn.Size = new System.Drawing.Size(87, 23);
            this.InputOpenBtn.TabIndex = 9;
            this.InputOpenBtn.Text = "&Otwórz";
            this.InputOpenBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.InputOpenBtn.Click += new System.EventHandler(this.InputOpenBtn_Click);
            // 
            // InputViewBtn
            // 
            this.InputViewBtn.Image = global::Sabar2.Properties.Resources.EditTableHS;
            this.InputViewBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.InputViewBtn.Location = new System.Drawing.Point(16, 192);
            this.InputViewBtn.Name = "InputViewBtn";
            this.InputViewBtn.Size = new System.Drawing.Size(87, 23);
            this.InputViewBtn.TabIndex = 10;
            this.InputViewBtn.Text = "P&rzeglądaj";
            this.InputViewBtn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.InputViewBtn.Click += new System.EventHandler(this.InputViewBtn_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.BtnGetRepeat);
            this.groupBox5.Controls.Add(this.FailLbl);
            this.groupBox5.Controls.Add(this.SuccessLbl);
            this.groupBox5.Controls.Add(this.CountLbl);
            this.groupBox5.Controls.Add(this.errorLbl);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.groupBox5.Location = new System.Drawing.Point(10, 10);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(705, 66);
            this.groupBox5.TabIndex = 8;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Statystyka";
            // 
            // BtnGetRepeat
            // 
            this.BtnGetRepeat.AutoSize = true;
            this.BtnGetRepeat.Location = new System.Drawing.Point(504, 39);
            this.BtnGetRepeat.Name = "BtnGetRepeat";
            this.BtnGetRepeat.Size = new System.Drawing.Size(155, 15);
            this.BtnGetRepeat.TabIndex = 18;
            this.BtnGetRepeat.TabStop = true;
            this.BtnGetRepeat.Text = "Pobierz transzę powtórkową";
            this.toolTip1.SetToolTip(this.BtnGetRepeat, "Pobranie z serwera transzy tylko ze zleceniami, które nie zostały przetworzone. ");
            this.BtnGetRepeat.Visible = false;
            this.BtnGetRepeat.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.BtnGetRepeat_LinkClicked);
            // 
            // FailLbl
            // 
            this.FailLbl.AutoSize = true;
            this.FailLbl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.FailLbl.ForeColor = System.Drawing.Color.Maroon;
            this.FailLbl.Location = new System.Drawing.Point(532, 25);
            this.FailLbl.Name = "FailLbl";
            this.FailLbl.Size = new System.Drawing.Size(99, 14);
            this.FailLbl.TabIndex = 3;
            this.FailLbl.Text = "Ilość błędnych: ?";
            // 
            // SuccessLbl
            // 
            this.SuccessLbl.AutoSize = true;
            this.SuccessLbl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.SuccessLbl.ForeColor = System.Drawing.Color.FromArgb(0, 64, 0);
            this.SuccessLbl.Location = new System.Drawing.Point(300, 25);
            this.SuccessLbl.Name = "SuccessLbl";
            this.SuccessLbl.Size = new System.Drawing.Size(117, 14);
            this.SuccessLbl.TabIndex = 2;
            this.SuccessLbl.Text = "Ilość poprawnych: ?";
            // 
            // CountLbl
            // 
            this.CountLbl.AutoSize = true;
            this.CountLbl.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
            this.CountLbl.Location = new System.Drawing.Point(116, 25);
            this.CountLbl.Name = "CountLbl";
            this.CountLbl.Size = new System.Drawing.Size(104, 14);
            this.CountLbl.TabIndex = 1;
            this.CountLbl.Text = "Ilość zleconych: ?";
            // 
            // errorLbl
            // 
            this.errorLbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.errorLbl.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.World);
            this.errorLbl.ForeColor = System.Drawing.Color.IndianRed;
            this.errorLbl.Location = new System.Drawing.Point(3, 19);
            this.errorLbl.Name = "errorLbl";
            this.errorLbl.Size = new System.Drawing.Size(699, 44);
            this.errorLbl.TabIndex = 16;
            this.errorLbl.Visible = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker1_ProgressChanged);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // DownloadFrm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(725, 549);
            this.Controls.Add(this.Wizard);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DownloadFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kolejka zleceń";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DownloadFrm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DownloadFrm_FormClosed);
            this.Load += new System.EventHandler(this.DownloadFrm_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.DownloadFrm_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.DownloadFrm_KeyUp);
            this.JobsPage.ResumeLayout(false);
            this.JobsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.JobsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.jobsDataset1)).EndInit();
            this.gbDownloadFilter.ResumeLayout(false);
            this.gbDownloadFilter.PerformLayout();
            this.gbDownloadControl.ResumeLayout(false);
            this.gbDownloadControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.autoRefreshTimeNpd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.WorkingPage.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResultPage.ResumeLayout(false);
            this.ResultPage.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);
            this.bindingSource1.Sort = "number DESC";
        }

        #endregion
    }
}
