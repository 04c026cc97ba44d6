/*
 * Gathers a month-end date, a top-x-per-staff count, a minimum monthly amount and optional account
 * and entity filters. On accept it copies them onto a month trend summary report, initializes the
 * report and shows its preview. A caller may call Init first to fix the account type group and
 * lock it. The wait cursor is shown while the report runs and restored in a finally block.
 * HandleAccept returns false so the form stays open after each run.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Veldazo.Portal;
using Veldazo.Report;
using Newtonsoft.Json;

namespace Veldazo
{
    public class AccountMonthTrendSummaryReportEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components;
        private DateMonthEndEdit edtMonthEnd;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DecimalEdit edtMinimumAmount;
        private AccountTypeGroupLookUp lkupAccountTypeGroup;
        private System.Windows.Forms.Label label3;
        private BranchLookUp lkupAccountBranch;
        private System.Windows.Forms.Label label4;
        private EntityGroupLookup lkupEntityGroup;
        private System.Windows.Forms.Label label5;
        private BranchLookUp lkupEntityBranch;
        private System.Windows.Forms.Label label6;
        private StaffLookup lkupEntityStaff;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private IntegerEdit integerEdit1;
        private System.Windows.Forms.Label label9;
        private StaffLookup staffLookup_Account;

        public AccountMonthTrendSummaryReportEdit()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            // The restriction applies only to the account branch lookup. The entity branch lookup
            // keeps its full list.
            if (!DesignMode)
            {
                // Use reporting branch to restrict account branches.  We dont want all branches shown
                lkupAccountBranch.RestrictStaffReportingBranch = true;
            }
        }

        /// <summary>
        /// Only a positive oid pre-selects the group and makes it read-only. For example, Init(5)
        /// selects group 5 and locks it, while Init(0) or a negative value leaves the lookup
        /// editable at its designer default of 0.
        /// </summary>
        public void Init(int accountTypeGroupOid)
        {
            if (accountTypeGroupOid > 0)
            {
                lkupAccountTypeGroup.IntValue = accountTypeGroupOid;
                lkupAccountTypeGroup.ReadOnly = true;
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                // The finally block puts the cursor back even when building or previewing the
                // report throws.
                Cursor = Cursors.WaitCursor;

                AccountMonthTrendSummaryReport report = new AccountMonthTrendSummaryReport();
                // Every filter is assigned before report.Init runs below. Lookups left untouched
                // pass their designer default of 0.
                report.AccountTypeGroupOid = lkupAccountTypeGroup.IntValue;
                report.MonthEndDate = edtMonthEnd.DateTimeValue;
                report.MinimumMonthlyAmount = edtMinimumAmount.DecimalValue;
                report.AccountBranchOid = lkupAccountBranch.IntValue;
                report.EntityGroupOid = lkupEntityGroup.IntValue;
                report.EntityBranchOid = lkupEntityBranch.IntValue;
                report.EntityStaffOid = lkupEntityStaff.IntValue;
                report.AccountStaffOid = staffLookup_Account.IntValue;
                // integerEdit1 is the "Top x per staff" field.
                report.TopNumber = integerEdit1.IntValue;
                report.Init();
                report.ShowPreview();
            }
            catch (Exception e)
            {
                // The error text goes to the status strip and the method still returns false, so
                // the entered filters stay on the form.
                StatusStripText = e.Message;
            }
            finally
            {
                Cursor = Cursors.Default;
            }

            // this dialogbox stays up in cache becasue actual editing we can stay on the form.
            return false;
        }

        public override bool HandleCancel()
        {
            // The try body only sets bRC to true, so this method returns true.
            bool bRC = false;
            try
            {
                bRC = true;
            }
            catch (Exception e)
            {
                bRC = false;
                StatusStripText = e.Message;
            }
            return (bRC);
        }

        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent. It is disposed only on an explicit
            // dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.edtMonthEnd = new DateMonthEndEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edtMinimumAmount = new DecimalEdit();
            this.lkupAccountTypeGroup = new AccountTypeGroupLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.lkupAccountBranch = new BranchLookUp();
            this.label4 = new System.Windows.Forms.Label();
            this.lkupEntityGroup = new EntityGroupLookup();
            this.label5 = new System.Windows.Forms.Label();
            this.lkupEntityBranch = new BranchLookUp();
            this.label6 = new System.Windows.Forms.Label();
            this.lkupEntityStaff = new StaffLookup();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.integerEdit1 = new IntegerEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.staffLookup_Account = new StaffLookup();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(480, 325);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(374, 325);
            this.button_Accept.TabIndex = 101;
            // 
            // edtMonthEnd
            // 
            this.edtMonthEnd.Location = new System.Drawing.Point(28, 38);
            this.edtMonthEnd.Name = "edtMonthEnd";
            this.edtMonthEnd.Size = new System.Drawing.Size(85, 20);
            this.edtMonthEnd.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(28, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(85, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Month End Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(28, 98);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(127, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Minimum Monthly Amount";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtMinimumAmount
            // 
            this.edtMinimumAmount.Location = new System.Drawing.Point(28, 118);
            this.edtMinimumAmount.Name = "edtMinimumAmount";
            this.edtMinimumAmount.Size = new System.Drawing.Size(85, 20);
            this.edtMinimumAmount.TabIndex = 5;
            // 
            // lkupAccountTypeGroup
            // 
            this.lkupAccountTypeGroup.IntValue = 0;
            this.lkupAccountTypeGroup.Location = new System.Drawing.Point(228, 38);
            this.lkupAccountTypeGroup.Name = "lkupAccountTypeGroup";
            this.lkupAccountTypeGroup.ReadOnly = false;
            this.lkupAccountTypeGroup.Size = new System.Drawing.Size(247, 20);
            this.lkupAccountTypeGroup.TabIndex = 7;
            this.lkupAccountTypeGroup.Value = ((object)(0));
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(228, 18);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(247, 20);
            this.label3.TabIndex = 6;
            this.label3.Text = "Account Type Group";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupAccountBranch
            // 
            this.lkupAccountBranch.IntValue = 0;
            this.lkupAccountBranch.Location = new System.Drawing.Point(228, 78);
            this.lkupAccountBranch.Name = "lkupAccountBranch";
            this.lkupAccountBranch.ReadOnly = false;
            this.lkupAccountBranch.Size = new System.Drawing.Size(247, 20);
            this.lkupAccountBranch.TabIndex = 9;
            this.lkupAccountBranch.Value = ((object)(0));
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(228, 58);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(247, 20);
            this.label4.TabIndex = 8;
            this.label4.Text = "Account Branch";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupEntityGroup
            // 
            this.lkupEntityGroup.IntValue = 0;
            this.lkupEntityGroup.Location = new System.Drawing.Point(228, 182);
            this.lkupEntityGroup.Name = "lkupEntityGroup";
            this.lkupEntityGroup.ReadOnly = false;
            this.lkupEntityGroup.Size = new System.Drawing.Size(247, 20);
            this.lkupEntityGroup.TabIndex = 13;
            this.lkupEntityGroup.Value = ((object)(0));
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(228, 162);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(246, 20);
            this.label5.TabIndex = 12;
            this.label5.Text = "Entity Group";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupEntityBranch
            // 
            this.lkupEntityBranch.IntValue = 0;
            this.lkupEntityBranch.Location = new System.Drawing.Point(228, 222);
            this.lkupEntityBranch.Name = "lkupEntityBranch";
            this.lkupEntityBranch.ReadOnly = false;
            this.lkupEntityBranch.Size = new System.Drawing.Size(247, 20);
            this.lkupEntityBranch.TabIndex = 15;
            this.lkupEntityBranch.Value = ((object)(0));
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(228, 202);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(247, 20);
            this.label6.TabIndex = 14;
            this.label6.Text = "Entity Branch";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupEntityStaff
            // 
            this.lkupEntityStaff.IntValue = 0;
            this.lkupEntityStaff.Location = new System.Drawing.Point(228, 262);
            this.lkupEntityStaff.Name = "lkupEntityStaff";
            this.lkupEntityStaff.ReadOnly = false;
            this.lkupEntityStaff.Size = new System.Drawing.Size(247, 20);
            this.lkupEntityStaff.TabIndex = 17;
            this.lkupEntityStaff.Value = ((object)(0));
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(228, 242);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(246, 20);
            this.label7.TabIndex = 16;
            this.label7.Text = "Entity Staff (Staff responsible for Entity)";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(28, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(116, 20);
            this.label8.TabIndex = 2;
            this.label8.Text = "Top x per staff";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // integerEdit1
            // 
            this.integerEdit1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.integerEdit1.Location = new System.Drawing.Point(28, 78);
            this.integerEdit1.Name = "integerEdit1";
            this.integerEdit1.Size = new System.Drawing.Size(85, 20);
            this.integerEdit1.TabIndex = 3;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(228, 98);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(246, 20);
            this.label9.TabIndex = 10;
            this.label9.Text = "Account Staff (Staff responsible for Account)";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // staffLookup_Account
            // 
            this.staffLookup_Account.IntValue = 0;
            this.staffLookup_Account.Location = new System.Drawing.Point(228, 118);
            this.staffLookup_Account.Name = "staffLookup_Account";
            this.staffLookup_Account.ReadOnly = false;
            this.staffLookup_Account.Size = new System.Drawing.Size(247, 20);
            this.staffLookup_Account.TabIndex = 11;
            this.staffLookup_Account.Value = ((object)(0));
            // 
            // AccountMonthTrendSummaryReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(592, 372);
            this.Controls.Add(this.staffLookup_Account);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.integerEdit1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lkupEntityStaff);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lkupEntityBranch);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lkupEntityGroup);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.lkupAccountBranch);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lkupAccountTypeGroup);
            this.Controls.Add(this.edtMinimumAmount);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.edtMonthEnd);
            this.Name = "AccountMonthTrendSummaryReportEdit";
            this.Text = "Account Month Trend Summary Report";
            this.Controls.SetChildIndex(this.edtMonthEnd, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.edtMinimumAmount, 0);
            this.Controls.SetChildIndex(this.lkupAccountTypeGroup, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.lkupAccountBranch, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.lkupEntityGroup, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.lkupEntityBranch, 0);
            this.Controls.SetChildIndex(this.label6, 0);
            this.Controls.SetChildIndex(this.lkupEntityStaff, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.label8, 0);
            this.Controls.SetChildIndex(this.integerEdit1, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.staffLookup_Account, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
