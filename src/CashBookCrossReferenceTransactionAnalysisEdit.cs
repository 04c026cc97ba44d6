/*
 * Edits one cash book cross-reference analysis row. On load, a copy of the caller's DataRow, built
 * by CreateTableAndCloneRow, becomes the binding source for the lookups and edit boxes, so edits
 * reach the caller's row only on accept. Show reads the SecurityCrud table in the row's DataSet:
 * it throws without read rights and makes the form read-only without update rights. Accept
 * validates the copy, writes it back with display descriptions and calls AcceptHandler. Cancel
 * drops pending edits and calls CancelHandler.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
    public class CashBookCrossReferenceTransactionAnalysisEdit : BaseEditForm
    {
        private System.ComponentModel.IContainer components;
        private AccountLookup lkupAccount;
        private AccountTransactionTypeLookup lkupAccountTransactionType;
        private GeneralLedgerAccountLookUp lkupGLAccount;
        private CompanyLookUp lkupCompany;
        private BranchLookUp lkupBranch;
        private DepartmentLookUp lkupDepartment;
        private TaxLookUp lkupTax;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private GeneralTextEdit edtDescription;
        private MoneyEdit edtAmount;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// The designer points this at the row type only so the bindings resolve by column name.
        /// Load replaces it with the copied table that validation reads as Rows[0].
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        /// <summary>
        /// <para>DataRow that determines table contents for this Item</para>
        /// </summary>
        public DataRow DataRowPassed;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each control binds Value or Text to a column named in the Binding. Renaming a column
        /// breaks only that one field. The Leave handler on the transaction type lookup drives the
        /// enabling of the ledger fields.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashBookCrossReferenceTransactionAnalysisEdit));
            this.lkupAccount = new Veldazo.AccountLookup();
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.lkupAccountTransactionType = new Veldazo.AccountTransactionTypeLookup();
            this.lkupGLAccount = new Veldazo.GeneralLedgerAccountLookUp();
            this.lkupCompany = new Veldazo.CompanyLookUp();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.lkupDepartment = new Veldazo.DepartmentLookUp();
            this.lkupTax = new Veldazo.TaxLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.edtDescription = new GeneralTextEdit();
            this.edtAmount = new Veldazo.MoneyEdit();
            this.label9 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(565, 250);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(459, 250);
            this.button_Accept.TabIndex = 101;
            this.button_Accept.Text = "Accept (F10)";
            // 
            // lkupAccount
            // 
            this.lkupAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Account", true));
            this.lkupAccount.IntValue = 0;
            this.lkupAccount.Location = new System.Drawing.Point(26, 29);
            this.lkupAccount.Name = "lkupAccount";
            this.lkupAccount.ReadOnly = false;
            this.lkupAccount.Size = new System.Drawing.Size(284, 20);
            this.lkupAccount.TabIndex = 1;
            this.lkupAccount.Value = 0;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataSource = typeof(Veldazo.CashBookCrossReferenceTransactionAnalysisDR);
            // 
            // lkupAccountTransactionType
            // 
            this.lkupAccountTransactionType.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "AccountTransactionType", true));
            this.lkupAccountTransactionType.IntValue = 0;
            this.lkupAccountTransactionType.Location = new System.Drawing.Point(26, 69);
            this.lkupAccountTransactionType.Name = "lkupAccountTransactionType";
            this.lkupAccountTransactionType.ReadOnly = false;
            this.lkupAccountTransactionType.Size = new System.Drawing.Size(284, 20);
            this.lkupAccountTransactionType.TabIndex = 3;
            this.lkupAccountTransactionType.Value = 0;
            this.lkupAccountTransactionType.Leave += new System.EventHandler(this.lkupAccountTransactionType_Leave);
            // 
            // lkupGLAccount
            // 
            this.lkupGLAccount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "GeneralLedgerAccount", true));
            this.lkupGLAccount.IntValue = 0;
            this.lkupGLAccount.Location = new System.Drawing.Point(26, 109);
            this.lkupGLAccount.Name = "lkupGLAccount";
            this.lkupGLAccount.ReadOnly = false;
            this.lkupGLAccount.Size = new System.Drawing.Size(284, 20);
            this.lkupGLAccount.TabIndex = 5;
            this.lkupGLAccount.Value = 0;
            // 
            // lkupCompany
            // 
            this.lkupCompany.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Company", true));
            this.lkupCompany.IntValue = 0;
            this.lkupCompany.Location = new System.Drawing.Point(26, 149);
            this.lkupCompany.Name = "lkupCompany";
            this.lkupCompany.ReadOnly = false;
            this.lkupCompany.Size = new System.Drawing.Size(284, 20);
            this.lkupCompany.TabIndex = 7;
            this.lkupCompany.Value = 0;
            // 
            // lkupBranch
            // 
            this.lkupBranch.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Branch", true));
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(26, 189);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(284, 20);
            this.lkupBranch.TabIndex = 9;
            this.lkupBranch.Value = 0;
            // 
            // lkupDepartment
            // 
            this.lkupDepartment.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Department", true));
            this.lkupDepartment.IntValue = 0;
            this.lkupDepartment.Location = new System.Drawing.Point(26, 229);
            this.lkupDepartment.Name = "lkupDepartment";
            this.lkupDepartment.ReadOnly = false;
            this.lkupDepartment.Size = new System.Drawing.Size(284, 20);
            this.lkupDepartment.TabIndex = 11;
            this.lkupDepartment.Value = 0;
            // 
            // lkupTax
            // 
            this.lkupTax.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Tax", true));
            this.lkupTax.IntValue = 0;
            this.lkupTax.Location = new System.Drawing.Point(342, 109);
            this.lkupTax.Name = "lkupTax";
            this.lkupTax.ReadOnly = false;
            this.lkupTax.Size = new System.Drawing.Size(284, 20);
            this.lkupTax.TabIndex = 17;
            this.lkupTax.Value = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(26, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(284, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Account";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(26, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(284, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Account Transaction Type";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(26, 89);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(284, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "GL Account";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(26, 129);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(284, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Company";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(26, 169);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(284, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "Branch";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(26, 209);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(284, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "Department";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(342, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(284, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "Override Description";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(342, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(105, 20);
            this.label8.TabIndex = 14;
            this.label8.Text = "Amount";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtDescription
            // 
            this.edtDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource1, "OverrideDescription", true));
            this.edtDescription.Location = new System.Drawing.Point(342, 29);
            this.edtDescription.Name = "edtDescription";
            this.edtDescription.Size = new System.Drawing.Size(284, 20);
            this.edtDescription.TabIndex = 13;
            // 
            // edtAmount
            // 
            this.edtAmount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSource1, "Amount", true));
            this.edtAmount.Location = new System.Drawing.Point(342, 69);
            this.edtAmount.Name = "edtAmount";
            this.edtAmount.Size = new System.Drawing.Size(105, 20);
            this.edtAmount.TabIndex = 15;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(342, 89);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(284, 20);
            this.label9.TabIndex = 16;
            this.label9.Text = "Tax";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CashBookCrossReferenceTransactionAnalysisEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(667, 297);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.edtAmount);
            this.Controls.Add(this.edtDescription);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupAccount);
            this.Controls.Add(this.lkupGLAccount);
            this.Controls.Add(this.lkupAccountTransactionType);
            this.Controls.Add(this.lkupCompany);
            this.Controls.Add(this.lkupTax);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupDepartment);
            this.Controls.Add(this.lkupBranch);
            this.MinimumSize = new System.Drawing.Size(500, 307);
            this.Name = "CashBookCrossReferenceTransactionAnalysisEdit";
            this.Text = "Cash Book Cross Reference Transaction Analysis Edit";
            this.Load += new System.EventHandler(this.CashBookCrossReferenceTransactionAnalysisEdit_Load);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.lkupDepartment, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupTax, 0);
            this.Controls.SetChildIndex(this.lkupCompany, 0);
            this.Controls.SetChildIndex(this.lkupAccountTransactionType, 0);
            this.Controls.SetChildIndex(this.lkupGLAccount, 0);
            this.Controls.SetChildIndex(this.lkupAccount, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.edtDescription, 0);
            this.Controls.SetChildIndex(this.edtAmount, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public CashBookCrossReferenceTransactionAnalysisEdit()
        {
            InitializeComponent();
        }
        /// <summary>
        /// DataRowPassed must be set before the form loads, because both the Oid check and the copy
        /// read it.
        /// </summary>
        private void CashBookCrossReferenceTransactionAnalysisEdit_Load(object sender, EventArgs e)
        {
            // This wrapper over the caller's row is used only to read Oid. Edits go to the copy
            // bound below.
            CashBookCrossReferenceTransactionAnalysisDR dr = new CashBookCrossReferenceTransactionAnalysisDR(DataRowPassed);

            // copy contents to form binding
            this.bindingSource1.DataSource = VeldazoDR.CreateTableAndCloneRow(DataRowPassed);

            // if an existing record then show its Oid, otherwise mark the caption as new
            if (dr.Oid > 0)
            {
                SetStatusPanelOid(dr.Oid.ToString());
            }
            else
            {
                // For example, a row with Oid 0 gives the caption "Cash Book Cross Reference
                // Transaction Analysis Edit - NEW".
                Text = Text + " - NEW";
            }
        }
        /// <summary>
        /// <para>Used so that forms can have the current security set before form displayed, as currently form events are occuring in wrong sequence.</para>
        /// </summary>
        public new void Show()
        {
            // Callers must use this Show, not the base one, for the rights checks to run before
            // the form appears.
            DataSet ds = this.DataRowPassed.Table.DataSet;
            if (ds.Tables.Contains("SecurityCrud"))
            {
                DataTable table = ds.Tables["SecurityCrud"];
                // Only the first SecurityCrud row decides the rights.
                SecurityCrudDR role = new SecurityCrudDR(table.Rows[0]);

                if (!role.Read)
                {
                    // Throwing here happens before base.Show, so the form never opens and the
                    // caller must catch the exception.
                    throw new System.Exception(role.ReadErrorText);
                }

                if (!role.Update)
                {
                    // no Update access then force form into Read Only state
                    SetFormReadOnly();
                    this.StatusStripText = role.UpdateErrorText;
                }
            }
            base.Show();
        }

        public override bool HandleAccept()
        {
            bool Handled = false;
            // EndEdit pushes values still held by the controls into the bound row. Without it,
            // validation could read stale values.
            this.bindingSource1.EndEdit();
            try
            {
                // On failure this throws. The catch puts the collected messages in the status
                // strip and returns false, and the caller's row is not changed.
                IsValidCrossReferenceAnalysis();
                // copy data from binding source to caller data row
                VeldazoDR.CopyFromBindingSourceToRow(bindingSource1, DataRowPassed);
                DataTable table = DataRowPassed.Table;
                // These columns let the caller's table carry the lookups' display text next to the
                // ids.
                VeldazoDR.AddColumnToTable(table, "AccountDescription", typeof(string));
                VeldazoDR.AddColumnToTable(table, "GeneralLedgerAccountDescription", typeof(string));

                if (lkupAccount.IntValue > 0)
                {
                    DataRowPassed["AccountDescription"] = lkupAccount.Text;

                }
                else
                {
                    DataRowPassed["AccountDescription"] = lkupAccount.Text;

                }

                if (lkupGLAccount.IntValue > 0)
                {
                    DataRowPassed["GeneralLedgerAccountDescription"] = lkupGLAccount.Text;

                }
                else
                {
                    DataRowPassed["GeneralLedgerAccountDescription"] = lkupGLAccount.Text;

                }
 
                // With no handler attached, the row is still updated and true is returned.
                if (AcceptHandler != null) AcceptHandler(DataRowPassed);
                Handled = true;
            }
            catch (System.Exception Ex)
            {
                this.StatusStripText = Ex.Message;
            }
            return Handled;
        }

        public override bool HandleCancel()
        {
            bool Handled = false;
            // Dropping the pending edits is enough, because only accept copies values into
            // DataRowPassed.
            this.bindingSource1.CancelEdit();
            try
            {
                if (CancelHandler != null) CancelHandler(DataRowPassed);
                Handled = true;
            }
            catch (System.Exception Ex)
            {
                this.StatusStripText = Ex.Message;
            }
            return Handled;
        }

        /// <summary>
        /// Every rule is checked before anything is thrown, so the user sees all problems in one
        /// message. For example, Account 5, Tax 0 and AccountTransactionType 0 give two lines: the
        /// tax line and the transaction type line.
        /// </summary>
        void IsValidCrossReferenceAnalysis()
        {
            DataTable table = this.bindingSource1.DataSource as DataTable;
            CashBookCrossReferenceTransactionAnalysisDR dr = new CashBookCrossReferenceTransactionAnalysisDR(table.Rows[0]);
            bool AllEntriesValid = true;
            string ValidationMessage = "";
            if (dr.Tax <= 0)
            {
                ValidationMessage = HelperString.AddLine(ValidationMessage, "Tax must be entered");
                AllEntriesValid = false;
            }

            // Exactly one posting target is required: this rule rejects neither, and the rule
            // below rejects both.
            if ((dr.GeneralLedgerAccount <= 0) && (dr.Account <= 0))
            {
                ValidationMessage = HelperString.AddLine(ValidationMessage, "Must have an account to post to or a GeneralLedgerAccount");
                AllEntriesValid = false;
            }

            if ((dr.Account > 0) && (dr.AccountTransactionType <= 0))
            {
                ValidationMessage = HelperString.AddLine(ValidationMessage, "Must have an account transaction type for this posting");
                AllEntriesValid = false;
            }

            // A general ledger posting also needs a company, a branch and a department.
            if (dr.GeneralLedgerAccount > 0)
            {
                if (dr.Company <= 0)
                {
                    AllEntriesValid = false;
                    ValidationMessage = HelperString.AddLine(ValidationMessage, "A Company must be entered");
                }

                if (dr.Branch <= 0)
                {
                    AllEntriesValid = false;
                    ValidationMessage = HelperString.AddLine(ValidationMessage, "A Branch must be entered");
                }

                if (dr.Department <= 0)
                {
                    AllEntriesValid = false;
                    ValidationMessage = HelperString.AddLine(ValidationMessage, "A Department must be entered");
                }
            }


            if ((dr.GeneralLedgerAccount > 0) && (dr.Account > 0))
            {
                AllEntriesValid = false;
                ValidationMessage = HelperString.AddLine(ValidationMessage, "Cannot enter both an Account and General Ledger Account "+this.ToString());
            }


            if (!AllEntriesValid)
            {
                throw new Exception(ValidationMessage);
            }
        }



        private void lkupAccountTransactionType_Leave(object sender, EventArgs e)
        {
            // The toggle is skipped while the lookup reports InHandleBrowse as true.
            if (lkupAccountTransactionType.InHandleBrowse == false)
            {
                // When an account and a transaction type are both chosen, the ledger-side lookups
                // are disabled. This matches the validation rule that an account and a general
                // ledger account cannot both be entered.
                if (((int)this.lkupAccount.Value > 0) &&(int)this.lkupAccountTransactionType.Value > 0)
                {
                    lkupGLAccount.Enabled = false;

                    lkupCompany.Enabled = false;

                    lkupBranch.Enabled = false;

                    lkupDepartment.Enabled = false;
                }
                else
                {
                    // Clearing either value re-enables the ledger fields, so a general ledger
                    // posting can be entered instead.
                    lkupGLAccount.Enabled = true;

                    lkupCompany.Enabled = true;

                    lkupBranch.Enabled = true;

                    lkupDepartment.Enabled = true;
                }
            }
        }

    }
}
