/*
 * Edits one letter master document record: its company and the path of a Word master letter. The
 * caller sets DataRow before the form loads, and Load binds bindingSource1 to a table built from
 * it by VeldazoDR.CreateTableAndCloneRow. Only Accept copies the bound values back into DataRow
 * and passes it to AcceptHandler. Cancel drops pending binding edits and passes DataRow to
 * CancelHandler, and the Edit button opens the chosen file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
	public class LetterMasterDocEdit : BaseEditForm
    {
        /// <summary>
        /// Must be set before the form loads, since Load reads it and Accept writes to it.
        /// </summary>
        public System.Data.DataRow        DataRow = null;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private CompanyLookUp companyLookUp_Company;
        private PathFilenameEdit pathFilenameEdit_PathAndFilename;
        private Button button_Edit;
        private System.Windows.Forms.BindingSource bindingSource1;

        #region Constructor
        public LetterMasterDocEdit()
		{
			InitializeComponent();
		}
        #endregion

        private void LetterMasterDocEdit_Load(object sender, EventArgs e)
        {
            // Bind data
            bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(DataRow);
            LetterMasterDocDR theLetterMasterDocDR = new LetterMasterDocDR(DataRow);
            // An Oid of zero or less marks an unsaved record: the title gets - NEW and no Oid is
            // shown in the status panel.
            if (theLetterMasterDocDR.Oid <= 0)
            {
                Text += " - NEW";
                return;
            }

            Text = Text;
            this.SetStatusPanelOid(theLetterMasterDocDR.Oid.ToString());
        }

        /// <summary>
        /// EndEdit commits pending control edits to bindingSource1 before they are copied. Both
        /// checks run, so leaving out both fields gives one message with both texts. Any failure
        /// shows in the status strip and returns false, and DataRow is not written.
        /// </summary>
        public override bool HandleAccept()
        {
            // Write data
            this.bindingSource1.EndEdit();

            try
            {
                string s = "";
                if (companyLookUp_Company.IntValue == 0)
                {
                    s = "Company must be entered";
                }
                if (string.IsNullOrEmpty(pathFilenameEdit_PathAndFilename.Text))
                {
                    s += " Path And Filename must be entered";
                }
                if (s.Length > 0)
                {
                    throw new Exception(s);
                }

                VeldazoDR.CopyFromBindingSourceToRow(bindingSource1, DataRow);
                if (AcceptHandler != null)
                    AcceptHandler(DataRow);
                return true;
            }
            catch (Exception ex)    
            {
                StatusStripText = ex.Message;
            }
            
            return false;
        }

        public override bool HandleCancel()
        {
            this.bindingSource1.CancelEdit();

            if (CancelHandler != null)
                CancelHandler(DataRow);

            return true;
        }

        /// <summary>
        /// Opens the file named in the path box through HelperProcess, and any error goes to the
        /// status strip.
        /// </summary>
        private void button_Edit_Click(object sender, EventArgs e)
        {

            try
            {
                string file = pathFilenameEdit_PathAndFilename.Value.ToString();
                HelperProcess.OpenFile(file);
               
            }

            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }

        }

        #region Misc functions
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LetterMasterDocEdit));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.companyLookUp_Company = new Veldazo.CompanyLookUp();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.pathFilenameEdit_PathAndFilename = new Veldazo.PathFilenameEdit();
            this.button_Edit = new Veldazo.Button();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(469, 126);
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(369, 126);
            this.button_Accept.Text = "Accept (F10)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(5, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 20);
            this.label1.TabIndex = 103;
            this.label1.Text = "Company";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(5, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 20);
            this.label2.TabIndex = 104;
            this.label2.Text = "MS Word Master Letter";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // companyLookUp_Company
            // 
            this.companyLookUp_Company.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Company", true));
            this.companyLookUp_Company.IntValue = 0;
            this.companyLookUp_Company.Location = new System.Drawing.Point(132, 14);
            this.companyLookUp_Company.Name = "companyLookUp_Company";
            this.companyLookUp_Company.ReadOnly = false;
            this.companyLookUp_Company.Size = new System.Drawing.Size(437, 20);
            this.companyLookUp_Company.TabIndex = 105;
            this.companyLookUp_Company.Value = 0;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.LetterMasterDocDR);
            // 
            // pathFilenameEdit_PathAndFilename
            // 
            this.pathFilenameEdit_PathAndFilename.CheckFileExists = true;
            this.pathFilenameEdit_PathAndFilename.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "PathAndFilename", true));
            this.pathFilenameEdit_PathAndFilename.Location = new System.Drawing.Point(132, 48);
            this.pathFilenameEdit_PathAndFilename.Name = "pathFilenameEdit_PathAndFilename";
            this.pathFilenameEdit_PathAndFilename.ReadOnly = false;
            this.pathFilenameEdit_PathAndFilename.Size = new System.Drawing.Size(437, 20);
            this.pathFilenameEdit_PathAndFilename.TabIndex = 106;
            this.pathFilenameEdit_PathAndFilename.Value = "";
            // 
            // button_Edit
            // 
            this.button_Edit.Location = new System.Drawing.Point(132, 74);
            this.button_Edit.Name = "button_Edit";
            this.button_Edit.Size = new System.Drawing.Size(104, 23);
            this.button_Edit.TabIndex = 107;
            this.button_Edit.Text = "Edit";
            this.button_Edit.UseVisualStyleBackColor = true;
            this.button_Edit.Click += new System.EventHandler(this.button_Edit_Click);
            // 
            // LetterMasterDocEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 173);
            this.Controls.Add(this.button_Edit);
            this.Controls.Add(this.pathFilenameEdit_PathAndFilename);
            this.Controls.Add(this.companyLookUp_Company);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Name = "LetterMasterDocEdit";
            this.Text = "Letter Master Doc Edit";
            this.Load += new System.EventHandler(this.LetterMasterDocEdit_Load);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.companyLookUp_Company, 0);
            this.Controls.SetChildIndex(this.pathFilenameEdit_PathAndFilename, 0);
            this.Controls.SetChildIndex(this.button_Edit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }

}
