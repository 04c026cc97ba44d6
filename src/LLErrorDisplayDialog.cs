/*
 * A dialog that shows one stored error: its date and description sit in read-only fields above a
 * grid of message lines. The caller passes the error DataSet to Init before showing the dialog.
 * The Accept and Cancel handlers set DialogResult to OK or Cancel. The Copy Lines button puts
 * every line's message on the clipboard.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public class LLErrorDisplayDialog : BaseForm
    {
        private System.ComponentModel.IContainer components;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LLErrorDisplayDialog));
            this.grdErrorLines = new Veldazo.DataGridViewBase();
            this.Message = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.edtDate = new Veldazo.DateEdit();
            this.edtDescription = new Veldazo.NameEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCopyLines = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdErrorLines)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.BackColor = System.Drawing.Color.White;
            this.button_Cancel.ForeColor = System.Drawing.Color.Black;
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(460, 485);
            this.button_Cancel.UseVisualStyleBackColor = false;
            // 
            // button_Accept
            // 
            this.button_Accept.BackColor = System.Drawing.Color.White;
            this.button_Accept.ForeColor = System.Drawing.Color.Black;
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(338, 485);
            this.button_Accept.Text = "(Invisible) Accept (F10)";
            this.button_Accept.UseVisualStyleBackColor = false;
            this.button_Accept.Visible = false;
            // 
            // grdErrorLines
            // 
            this.grdErrorLines.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdErrorLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdErrorLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Message});
            this.grdErrorLines.Location = new System.Drawing.Point(13, 90);
            this.grdErrorLines.Name = "grdErrorLines";
            this.grdErrorLines.Size = new System.Drawing.Size(548, 389);
            this.grdErrorLines.TabIndex = 103;
            // 
            // Message
            // 
            this.Message.DataPropertyName = "Message";
            this.Message.HeaderText = "Message";
            this.Message.Name = "Message";
            this.Message.ReadOnly = true;
            this.Message.Width = 500;
            // 
            // edtDate
            // 
            this.edtDate.BackColor = System.Drawing.Color.White;
            this.edtDate.ForeColor = System.Drawing.Color.Black;
            this.edtDate.Location = new System.Drawing.Point(12, 25);
            this.edtDate.Name = "edtDate";
            this.edtDate.Size = new System.Drawing.Size(100, 20);
            this.edtDate.TabIndex = 104;
            this.edtDate.TabStop = false;
            // 
            // edtDescription
            // 
            this.edtDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.edtDescription.BackColor = System.Drawing.Color.White;
            this.edtDescription.ForeColor = System.Drawing.Color.Black;
            this.edtDescription.Location = new System.Drawing.Point(12, 64);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(548, 20);
            this.edtDescription.TabIndex = 105;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 106;
            this.label1.Text = "Date";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 107;
            this.label2.Text = "Description";
            // 
            // btnCopyLines
            // 
            this.btnCopyLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCopyLines.Location = new System.Drawing.Point(425, 22);
            this.btnCopyLines.Name = "btnCopyLines";
            this.btnCopyLines.Size = new System.Drawing.Size(135, 23);
            this.btnCopyLines.TabIndex = 108;
            this.btnCopyLines.Text = "Copy Lines";
            this.btnCopyLines.UseVisualStyleBackColor = true;
            this.btnCopyLines.Click += new System.EventHandler(this.btnCopyLines_Click);
            // 
            // LLErrorDisplayDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(573, 519);
            this.Controls.Add(this.btnCopyLines);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.grdErrorLines);
            this.Controls.Add(this.edtDescription);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtDate);
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "LLErrorDisplayDialog";
            this.Text = "Error Dialog";
            this.Load += new System.EventHandler(this.LLErrorDisplayDialog_Load);
            this.Controls.SetChildIndex(this.edtDate, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.edtDescription, 0);
            this.Controls.SetChildIndex(this.grdErrorLines, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.btnCopyLines, 0);
            ((System.ComponentModel.ISupportInitialize)(this.grdErrorLines)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        DataGridViewBase grdErrorLines;
        DateEdit edtDate;
        NameEdit edtDescription;
        System.Windows.Forms.Label label1;
        System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCopyLines;
        /// <summary>
        /// Reads the Message column of each bound row and is read-only in the grid.
        /// </summary>
        DataGridViewTextBoxColumn Message;

        public LLErrorDisplayDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must run before the dialog is shown; the copy button relies on the grid source it sets.
        /// </summary>
        public void Init(DataSet errors)
        {
            LLErrorDR llerr = new LLErrorDR(errors);

            edtDate.Value = llerr.Date;
            edtDescription.Text = llerr.Description;

            edtDate.ReadOnly = true;
            edtDescription.ReadOnly = true;

            grdErrorLines.SetDefaultsForADataGridView();
            grdErrorLines.AllowUserToAddRows = false;
            grdErrorLines.AllowUserToDeleteRows = false;
            grdErrorLines.AutoGenerateColumns = false;

            // With AutoGenerateColumns off, only the Message column appears, whatever other
            // columns LLErrorLine has.
            grdErrorLines.DataSource = errors.Tables["LLErrorLine"];
        }

        public override bool HandleAccept()
        {
            try
            {
                // Setting DialogResult closes a form shown with ShowDialog and gives the caller
                // OK.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception e)
            {
                throw e;
            }
            return true;

        }

        public override bool HandleCancel()
        {
            try
            {
                this.DialogResult = DialogResult.Cancel;
            }
            catch (Exception e)
            {
                throw e;
            }
            return true;
        }

        private void btnCopyLines_Click(object sender, EventArgs e)
        {
            try
            {
                string lines = "";
                // The cast works only after Init has bound the LLErrorLine table; before that the
                // source is null.
                DataTable dt = (DataTable)grdErrorLines.DataSource;
                foreach( DataRow row in dt.Rows )
                {
                    // Rows are read from the table in stored order, so grid sorting does not
                    // change the order of the copied lines.
                    lines = HelperString.AddLine(lines, row["Message"]);
                }

                Clipboard.SetDataObject(lines);
                DisplayProgress("Lines copied");
            }
            catch (Exception ex)
            {
                throw ex;
            }        
        }

        private void LLErrorDisplayDialog_Load(object sender, EventArgs e)
        {
            // The cancel and accept buttons are moved once the form loads, before it is first
            // shown.
            this.MoveCancelAndAcceptButton();

            this.Icon = Image.IconVeldazo;
        }
    }
}
