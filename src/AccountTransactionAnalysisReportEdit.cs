/*
 * Presents lookups, a date range and an unposted switch as filters for an account transaction
 * analysis report. On accept it copies each control's current value into a new report, initialises
 * the report and opens its preview. Init may be called after construction to preset and lock the
 * account type group filter before the user sets the rest. Errors while building or previewing the
 * report are shown in the status strip instead of propagating, and the wait cursor is restored
 * however the attempt ends.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
    public class AccountTransactionAnalysisReportEdit : BaseReportForm
    {
        private IContainer components;
        private AccountTypeGroupLookUp lkupAccountGroup;
        private Label label1;
        private GeneralLedgerAccountLookUp lkupGeneralLedgerAccount;
        private Label label2;
        private GeneralLedgerJournalLookUp lkupGeneralLedgerJournal;
        private Label label3;
        private DateRangeEdit edtTransactionDateRange;
        private Label label4;
        private SwitchEdit switchEdit_Unposted;
        private Label label5;
        private AccountTypeLookUp accountTypeLookUp1;
        private Label label6;
        private Label label7;
        private BranchLookUp branchLookUp1;
        private DepartmentLookUp departmentLookUp1;
        private Label label8;
        private AccountLookup accountLookup1;

        public AccountTransactionAnalysisReportEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only a positive id is applied. Init(7) selects group 7 and makes the lookup read-only,
        /// while Init(0) or a negative value leaves the lookup at its designer default of 0 and
        /// editable.
        /// </summary>
        public void Init( int accountTypeGroupOid )
        {
            if( accountTypeGroupOid > 0)
            {
                lkupAccountGroup.IntValue = accountTypeGroupOid;
                lkupAccountGroup.ReadOnly = true;
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                // The wait cursor is set before any report work and reset in the finally block, so
                // it returns to default even when Init or ShowPreview throws.
                Cursor = Cursors.WaitCursor;

                AccountTransactionAnalysisReport report = new AccountTransactionAnalysisReport();

                // Each filter is copied straight from its control. A lookup the user never touched
                // passes its IntValue unchanged, which the designer starts at 0.
                report.AccountTypeGroupOid = lkupAccountGroup.IntValue;
                report.AccountTypeOid = accountTypeLookUp1.IntValue;
                report.AccountOid = accountLookup1.IntValue;
                report.GeneralLedgerAccountOid = lkupGeneralLedgerAccount.IntValue;
                report.GeneralLedgerJournalOid = lkupGeneralLedgerJournal.IntValue;
                // The range control's actual begin and end dates are passed as two separate values
                // rather than as the range object.
                report.TransactionDateStart = edtTransactionDateRange.DateRange.ActualBeginDate;
                report.TransactionDateEnd = edtTransactionDateRange.DateRange.ActualEndDate;
                report.UnPosted = switchEdit_Unposted.Checked;
                report.BranchOid = branchLookUp1.IntValue;
                report.DepartmentOid = departmentLookUp1.IntValue;

                // Init runs only after every filter is assigned and before ShowPreview, keeping
                // that setup order.
                report.Init();

                report.ShowPreview();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // False is returned on both success and failure, so the result does not signal whether
            // the preview opened.
            return false;
        }

        public override bool HandleCancel()
        {
            bool keepOpen = false;
            try
            {
                keepOpen = true;
            }
            catch (Exception ex)
            {
                keepOpen = false;
                StatusStripText = ex.Message;
            }

            return keepOpen;
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check lets disposal proceed when no component container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lkupAccountGroup = new Veldazo.AccountTypeGroupLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.lkupGeneralLedgerAccount = new Veldazo.GeneralLedgerAccountLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.lkupGeneralLedgerJournal = new Veldazo.GeneralLedgerJournalLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.edtTransactionDateRange = new Veldazo.DateRangeEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.switchEdit_Unposted = new Veldazo.SwitchEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.accountTypeLookUp1 = new Veldazo.AccountTypeLookUp();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.branchLookUp1 = new Veldazo.BranchLookUp();
            this.departmentLookUp1 = new Veldazo.DepartmentLookUp();
            this.label8 = new System.Windows.Forms.Label();
            this.accountLookup1 = new Veldazo.AccountLookup();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(524, 300);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(418, 300);
            // 
            // lkupAccountGroup
            // 
            this.lkupAccountGroup.IntValue = 0;
            this.lkupAccountGroup.Location = new System.Drawing.Point(12, 29);
            this.lkupAccountGroup.Name = "lkupAccountGroup";
            this.lkupAccountGroup.ReadOnly = false;
            this.lkupAccountGroup.Size = new System.Drawing.Size(310, 20);
            this.lkupAccountGroup.TabIndex = 1;
            this.lkupAccountGroup.Value = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(310, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Account Type Group";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupGeneralLedgerAccount
            // 
            this.lkupGeneralLedgerAccount.IntValue = 0;
            this.lkupGeneralLedgerAccount.Location = new System.Drawing.Point(12, 149);
            this.lkupGeneralLedgerAccount.Name = "lkupGeneralLedgerAccount";
            this.lkupGeneralLedgerAccount.ReadOnly = false;
            this.lkupGeneralLedgerAccount.Size = new System.Drawing.Size(310, 20);
            this.lkupGeneralLedgerAccount.TabIndex = 7;
            this.lkupGeneralLedgerAccount.Value = 0;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(310, 20);
            this.label2.TabIndex = 6;
            this.label2.Text = "General Ledger Account";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupGeneralLedgerJournal
            // 
            this.lkupGeneralLedgerJournal.IntValue = 0;
            this.lkupGeneralLedgerJournal.Location = new System.Drawing.Point(12, 189);
            this.lkupGeneralLedgerJournal.Name = "lkupGeneralLedgerJournal";
            this.lkupGeneralLedgerJournal.ReadOnly = false;
            this.lkupGeneralLedgerJournal.Size = new System.Drawing.Size(310, 20);
            this.lkupGeneralLedgerJournal.TabIndex = 9;
            this.lkupGeneralLedgerJournal.Value = 0;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 169);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(310, 20);
            this.label3.TabIndex = 8;
            this.label3.Text = "General Ledger Journal";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtTransactionDateRange
            // 
            this.edtTransactionDateRange.Location = new System.Drawing.Point(369, 24);
            this.edtTransactionDateRange.Name = "edtTransactionDateRange";
            this.edtTransactionDateRange.Size = new System.Drawing.Size(140, 60);
            this.edtTransactionDateRange.TabIndex = 15;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(366, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(124, 13);
            this.label4.TabIndex = 14;
            this.label4.Text = "Transaction Date Range";
            // 
            // switchEdit_Unposted
            // 
            this.switchEdit_Unposted.AutoSize = true;
            this.switchEdit_Unposted.Location = new System.Drawing.Point(369, 105);
            this.switchEdit_Unposted.Name = "switchEdit_Unposted";
            this.switchEdit_Unposted.Size = new System.Drawing.Size(72, 17);
            this.switchEdit_Unposted.TabIndex = 16;
            this.switchEdit_Unposted.Text = "Unposted";
            this.switchEdit_Unposted.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(310, 20);
            this.label5.TabIndex = 2;
            this.label5.Text = "Account Type ";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // accountTypeLookUp1
            // 
            this.accountTypeLookUp1.IntValue = 0;
            this.accountTypeLookUp1.Location = new System.Drawing.Point(12, 69);
            this.accountTypeLookUp1.Name = "accountTypeLookUp1";
            this.accountTypeLookUp1.ReadOnly = false;
            this.accountTypeLookUp1.Size = new System.Drawing.Size(310, 20);
            this.accountTypeLookUp1.TabIndex = 3;
            this.accountTypeLookUp1.Value = 0;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(12, 209);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(310, 20);
            this.label6.TabIndex = 10;
            this.label6.Text = "Branch";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(12, 249);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(310, 20);
            this.label7.TabIndex = 12;
            this.label7.Text = "Department";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(12, 229);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(310, 20);
            this.branchLookUp1.TabIndex = 11;
            this.branchLookUp1.Value = 0;
            // 
            // departmentLookUp1
            // 
            this.departmentLookUp1.IntValue = 0;
            this.departmentLookUp1.Location = new System.Drawing.Point(12, 269);
            this.departmentLookUp1.Name = "departmentLookUp1";
            this.departmentLookUp1.ReadOnly = false;
            this.departmentLookUp1.Size = new System.Drawing.Size(310, 20);
            this.departmentLookUp1.TabIndex = 13;
            this.departmentLookUp1.Value = 0;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 89);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(310, 20);
            this.label8.TabIndex = 4;
            this.label8.Text = "Account";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // accountLookup1
            // 
            this.accountLookup1.IntValue = 0;
            this.accountLookup1.Location = new System.Drawing.Point(12, 109);
            this.accountLookup1.Name = "accountLookup1";
            this.accountLookup1.ReadOnly = false;
            this.accountLookup1.Size = new System.Drawing.Size(310, 20);
            this.accountLookup1.TabIndex = 5;
            this.accountLookup1.Value = 0;
            // 
            // AccountTransactionAnalysisReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 347);
            this.Controls.Add(this.accountLookup1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.departmentLookUp1);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.accountTypeLookUp1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.switchEdit_Unposted);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edtTransactionDateRange);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lkupGeneralLedgerJournal);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupAccountGroup);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupGeneralLedgerAccount);
            this.Name = "AccountTransactionAnalysisReportEdit";
            this.Text = "Account Transaction Analysis Report";
            this.Controls.SetChildIndex(this.lkupGeneralLedgerAccount, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupAccountGroup, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.lkupGeneralLedgerJournal, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.edtTransactionDateRange, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.switchEdit_Unposted, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.accountTypeLookUp1, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.departmentLookUp1, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.accountLookup1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
