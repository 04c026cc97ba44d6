/*
 * Collects trial balance options from the user and runs the receivable account trial balance
 * report as a preview. The constructor checks the aged trial balance security role, fills the
 * order combo from the report's order enum and limits the branch lookup to the staff reporting
 * branch. HandleAccept rejects month-end dates after the receivable manager's month-ending date,
 * copies each control value onto a new report, then initialises and previews it. Errors go to the
 * status strip.
 */
using System;
using System.Windows.Forms;
using VeldazoV7Reports;
using DevExpress.XtraReports.UI;
using Veldazo;
using System.Data.Odbc;
using System.Data.OleDb;

namespace Veldazo
{
    public class ReceivableAccountTrialBalanceReportEdit : BaseReportForm
    {

        private System.ComponentModel.IContainer components;
        private SwitchEdit switchEdit_StoppedAccounts;
        private System.Windows.Forms.Label label2;
        private BaseCombo cmbReportOrder;
        private SwitchEdit swedtSummary;
        private System.Windows.Forms.Label label1;
        public DateMonthEndEdit edtMonthEnd;
        private BranchLookUp branchLookUp1;
        private System.Windows.Forms.Label label3;
        private SwitchEdit switchEdit_CreditCardStatementBalance;
        private SwitchEdit switchEdit_IncludeEntityCode;
        private System.Windows.Forms.Label label4;
        private RegionLookup regionLookup1;
        private SwitchEdit switchEdit_Active;
        public ReceivableAccountTrialBalanceReportEdit()
        {
            this.InitializeComponent();

            if (!this.DesignMode)
            {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.AccountAgedTrialBalanceReportSecurityRole);

                // The combo lists the enumReportOrder values and defaults to EntityName, so the
                // cast in HandleAccept gets a value of that enum.
                cmbReportOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.ReceivableAccountTrialBalanceReport.enumReportOrder), Veldazo.Report.ReceivableAccountTrialBalanceReport.enumReportOrder.EntityName);
                this.branchLookUp1.RestrictStaffReportingBranch = true;
            }
        }


        /// <summary>
        /// Returns false in every path, whether the preview ran or an error was shown.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();

                // A month end later than the last completed receivable month end is refused before
                // any report work starts.
                if (this.edtMonthEnd.DateTimeValue > receivableManagerDR.MonthEndingDate)
                {
                    throw new Exception("Receivable Trial Balance only available after the Receivable Month End has been run");
                }
                // The finally block restores the cursor even if report setup throws.
                this.Cursor = Cursors.WaitCursor;

                Veldazo.Report.ReceivableAccountTrialBalanceReport Receivable_tri = new Veldazo.Report.ReceivableAccountTrialBalanceReport();
                Receivable_tri.ReportOrder = (Veldazo.Report.ReceivableAccountTrialBalanceReport.enumReportOrder)this.cmbReportOrder.SelectedValue;
                Receivable_tri.SummaryOnly = this.swedtSummary.Checked;
                Receivable_tri.StoppedAccounts = this.switchEdit_StoppedAccounts.Checked;
                Receivable_tri.MonthEndDate = this.edtMonthEnd.DateTimeValue;
                Receivable_tri.BranchOid = this.branchLookUp1.IntValue;
                Receivable_tri.CreditCardStatementBalance = this.switchEdit_CreditCardStatementBalance.Checked;
                Receivable_tri.IncludeEntityCode = this.switchEdit_IncludeEntityCode.Checked;
                Receivable_tri.RegionOid = this.regionLookup1.IntValue;
                Receivable_tri.ActiveAccounts = this.switchEdit_Active.Checked;
                // Progress is wired before Init so that messages raised while loading reach this
                // form's DisplayProgress.
                Receivable_tri.Progress = new ProgressDelegate(this.DisplayProgress);

                DisplayProgress("Loading data from the server...");
                // Init runs before ShowPreview so the preview has data to show.
                Receivable_tri.Init();
                Receivable_tri.ShowPreview();

                return false;

            }
            catch (Exception exception)
            {
                // The error text goes to the status strip, and the form stays open.
                this.StatusStripText = exception.Message;
                return false;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Cancel is always allowed, because no state needs guarding here.
        /// </summary>
        public override bool HandleCancel()
        {
            return true;
        }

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
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            switchEdit_StoppedAccounts = new SwitchEdit();
            label2 = new System.Windows.Forms.Label();
            cmbReportOrder = new BaseCombo();
            edtMonthEnd = new DateMonthEndEdit();
            swedtSummary = new SwitchEdit();
            label1 = new System.Windows.Forms.Label();
            branchLookUp1 = new BranchLookUp();
            label3 = new System.Windows.Forms.Label();
            switchEdit_CreditCardStatementBalance = new SwitchEdit();
            switchEdit_IncludeEntityCode = new SwitchEdit();
            label4 = new System.Windows.Forms.Label();
            regionLookup1 = new RegionLookup();
            switchEdit_Active = new SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            button_Cancel.Location = new System.Drawing.Point(501, 252);
            button_Cancel.TabIndex = 15;
            // 
            // button_Accept
            // 
            button_Accept.Location = new System.Drawing.Point(401, 252);
            button_Accept.TabIndex = 14;
            // 
            // switchEdit_StoppedAccounts
            // 
            switchEdit_StoppedAccounts.Location = new System.Drawing.Point(377, 73);
            switchEdit_StoppedAccounts.Name = "switchEdit_StoppedAccounts";
            switchEdit_StoppedAccounts.Size = new System.Drawing.Size(117, 20);
            switchEdit_StoppedAccounts.TabIndex = 11;
            switchEdit_StoppedAccounts.Text = "Stopped Accounts";
            switchEdit_StoppedAccounts.UseVisualStyleBackColor = true;
            // 
            // label2
            // 
            label2.Location = new System.Drawing.Point(351, 9);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(143, 20);
            label2.TabIndex = 9;
            label2.Text = "Month Ending Date";
            label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // cmbReportOrder
            // 
            cmbReportOrder.DataSource = null;
            cmbReportOrder.DisplayMember = "";
            cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbReportOrder.Location = new System.Drawing.Point(13, 29);
            cmbReportOrder.Name = "cmbReportOrder";
            cmbReportOrder.ReadOnly = false;
            cmbReportOrder.Size = new System.Drawing.Size(292, 21);
            cmbReportOrder.TabIndex = 1;
            cmbReportOrder.ValueMember = "";
            // 
            // edtMonthEnd
            // 
            edtMonthEnd.Location = new System.Drawing.Point(351, 30);
            edtMonthEnd.Name = "edtMonthEnd";
            edtMonthEnd.Size = new System.Drawing.Size(143, 20);
            edtMonthEnd.TabIndex = 10;
            // 
            // swedtSummary
            // 
            swedtSummary.Location = new System.Drawing.Point(16, 151);
            swedtSummary.Name = "swedtSummary";
            swedtSummary.Size = new System.Drawing.Size(292, 20);
            swedtSummary.TabIndex = 6;
            swedtSummary.Text = "Summary Only";
            swedtSummary.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.Location = new System.Drawing.Point(13, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(292, 20);
            label1.TabIndex = 0;
            label1.Text = "Report Order";
            label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // branchLookUp1
            // 
            this.branchLookUp1.IntValue = 0;
            this.branchLookUp1.Location = new System.Drawing.Point(13, 74);
            this.branchLookUp1.Name = "branchLookUp1";
            this.branchLookUp1.ReadOnly = false;
            this.branchLookUp1.Size = new System.Drawing.Size(292, 20);
            this.branchLookUp1.TabIndex = 3;
            this.branchLookUp1.Value = ((object)(0));
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(13, 53);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(292, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Branch";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_CreditCardStatementBalance
            // 
            this.switchEdit_CreditCardStatementBalance.Location = new System.Drawing.Point(12, 186);
            this.switchEdit_CreditCardStatementBalance.Name = "switchEdit_CreditCardStatementBalance";
            this.switchEdit_CreditCardStatementBalance.Size = new System.Drawing.Size(296, 20);
            this.switchEdit_CreditCardStatementBalance.TabIndex = 7;
            this.switchEdit_CreditCardStatementBalance.Text = "Report \"Credit Card Statement Balance\" Accounts only";
            this.switchEdit_CreditCardStatementBalance.UseVisualStyleBackColor = true;
            // 
            // switchEdit_IncludeEntityCode
            // 
            this.switchEdit_IncludeEntityCode.Location = new System.Drawing.Point(73, 222);
            this.switchEdit_IncludeEntityCode.Name = "switchEdit_IncludeEntityCode";
            this.switchEdit_IncludeEntityCode.Size = new System.Drawing.Size(235, 20);
            this.switchEdit_IncludeEntityCode.TabIndex = 8;
            this.switchEdit_IncludeEntityCode.Text = "Account description to include Entity Code";
            this.switchEdit_IncludeEntityCode.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 97);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(292, 20);
            this.label4.TabIndex = 4;
            this.label4.Text = "Region";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // regionLookup1
            // 
            this.regionLookup1.IntValue = 0;
            this.regionLookup1.Location = new System.Drawing.Point(13, 121);
            this.regionLookup1.Name = "regionLookup1";
            this.regionLookup1.ReadOnly = false;
            this.regionLookup1.Size = new System.Drawing.Size(289, 20);
            this.regionLookup1.TabIndex = 5;
            this.regionLookup1.Value = ((object)(0));
            // 
            // switchEdit_Active
            // 
            this.switchEdit_Active.Location = new System.Drawing.Point(386, 99);
            this.switchEdit_Active.Name = "switchEdit_Active";
            this.switchEdit_Active.Size = new System.Drawing.Size(108, 20);
            this.switchEdit_Active.TabIndex = 13;
            this.switchEdit_Active.Text = "Active Accounts";
            this.switchEdit_Active.UseVisualStyleBackColor = true;
            // 
            // ReceivableAccountTrialBalanceReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 299);
            this.Controls.Add(this.switchEdit_Active);
            this.Controls.Add(this.regionLookup1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.switchEdit_IncludeEntityCode);
            this.Controls.Add(this.switchEdit_CreditCardStatementBalance);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.branchLookUp1);
            this.Controls.Add(switchEdit_StoppedAccounts);
            this.Controls.Add(label2);
            this.Controls.Add(cmbReportOrder);
            this.Controls.Add(edtMonthEnd);
            this.Controls.Add(swedtSummary);
            this.Controls.Add(label1);
            this.Name = "ReceivableAccountTrialBalanceReportEdit";
            this.Text = "Receivable Account Trial Balance Report";
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(label1, 0);
            this.Controls.SetChildIndex(swedtSummary, 0);
            this.Controls.SetChildIndex(edtMonthEnd, 0);
            this.Controls.SetChildIndex(cmbReportOrder, 0);
            this.Controls.SetChildIndex(label2, 0);
            this.Controls.SetChildIndex(switchEdit_StoppedAccounts, 0);
            this.Controls.SetChildIndex(this.branchLookUp1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.switchEdit_CreditCardStatementBalance, 0);
            this.Controls.SetChildIndex(this.switchEdit_IncludeEntityCode, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.regionLookup1, 0);
            this.Controls.SetChildIndex(this.switchEdit_Active, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }



}
