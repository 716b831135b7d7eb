/*
 * Shows a small modal dialog for choosing a configured operation type, with an optional
 * verification flag. The selection is read and written as one string: the chosen type, followed by
 * the verification marker when the box is checked. GetOperationType opens the dialog, seeded from
 * the saved setting, and returns that string.
 */
using System;
using System.Windows.Forms;
using System.Linq;

namespace Sabar2
{
    public class DormeliaFrm : System.Windows.Forms.Form
    {
        public DormeliaFrm()
        {
            InitializeComponent();

            OperationCmb.DataSource = Properties.Settings.operations;
            OperationCmb.DisplayMember = "Description";
            OperationCmb.ValueMember = "Type";
            SelectedOperation = Program.Settings.DormeliaOperation;
            // A saved operation that is not configured, such as an empty one, selects the first.
            if (OperationCmb.SelectedIndex < 0)
                OperationCmb.SelectedIndex = 0;
        }

        public static string GetOperationType()
        {
            using (DormeliaFrm frm = new DormeliaFrm())
            {
                frm.ShowDialog();
                // The value is read before the using block disposes the form, and it is returned
                // however the dialog was closed.
                return frm.SelectedOperation;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        public string SelectedOperation
        {
            get
            {
                string result = OperationCmb.SelectedValue.ToString();

                if (VerificationChb.Checked)
                {
                    result += Properties.Settings.verification;
                }

                return result;
            }
            set
            {
                // Every occurrence of the marker is stripped so that the rest matches a Type
                // value. The setter only ever checks the box and never clears it.
                if (value.Contains(Properties.Settings.verification))
                {
                    VerificationChb.Checked = true;
                    value = value.Replace(Properties.Settings.verification, "");
                }

                OperationCmb.SelectedValue = value;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.operationGrp = new System.Windows.Forms.GroupBox();
            this.VerificationChb = new System.Windows.Forms.CheckBox();
            this.OperationCmb = new System.Windows.Forms.ComboBox();
            this.button1 = new System.Windows.Forms.Button();
            SelectedOperation = "ADD";
            this.operationGrp.SuspendLayout();
            this.SuspendLayout();
            // operationGrp
            this.operationGrp.Controls.Add(this.VerificationChb);
            this.operationGrp.Controls.Add(this.OperationCmb);
            this.operationGrp.Dock = System.Windows.Forms.DockStyle.Top;
            this.operationGrp.Location = new System.Drawing.Point(2, 2);
            this.operationGrp.Name = "operationGrp";
            this.operationGrp.Size = new System.Drawing.Size(214, 76);
            this.operationGrp.TabIndex = 0;
            this.operationGrp.TabStop = false;
            this.operationGrp.Text = "Zapisz jako operacje:";
            // VerificationChb
            this.VerificationChb.AutoSize = true;
            this.VerificationChb.Location = new System.Drawing.Point(20, 46);
            this.VerificationChb.Name = "VerificationChb";
            this.VerificationChb.Size = new System.Drawing.Size(87, 17);
            this.VerificationChb.TabIndex = 1;
            this.VerificationChb.Text = "z weryfikacją";
            this.VerificationChb.UseVisualStyleBackColor = true;
            // OperationCmb
            this.OperationCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OperationCmb.FormattingEnabled = true;
            this.OperationCmb.Location = new System.Drawing.Point(20, 19);
            this.OperationCmb.Name = "OperationCmb";
            this.OperationCmb.Size = new System.Drawing.Size(183, 21);
            this.OperationCmb.TabIndex = 0;
            // button1
            this.button1.Location = new System.Drawing.Point(70, 84);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "OK";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // DormeliaFrm
            this.AcceptButton = this.button1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(218, 110);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.operationGrp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DormeliaFrm";
            this.Padding = new System.Windows.Forms.Padding(2);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Dodatkowe dane";
            this.operationGrp.ResumeLayout(false);
            this.operationGrp.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private GroupBox operationGrp;
        private Button button1;
        private CheckBox VerificationChb;
        private ComboBox OperationCmb;
    }
}
