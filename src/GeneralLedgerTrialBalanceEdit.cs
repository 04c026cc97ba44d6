/*
 * Collects options for a general ledger trial balance report and, on accept, builds and previews a
 * GeneralLedgerTrialBalanceReport. The constructor fills the sort-order combo from the report's
 * enum and, outside design mode, checks that the user holds the ledger manager's report security
 * role. The Load handler fetches the common service into cService, and HandleAccept relies on it
 * to run its SQL. HandleAccept loads a row for each selected lookup, copies every switch onto the
 * report, turns the account range into account codes, and then calls Init and ShowPreview.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Veldazo.Report;

namespace Veldazo
{
    public class GeneralLedgerTrialBalanceEdit : BaseReportForm
    {
        /// <summary>
        /// Assigned only in the Load handler, so it stays null until the form has loaded.
        /// </summary>
        CommonService cService;
        private System.ComponentModel.IContainer components;		// Required by designer
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private DateMonthEndEdit edtMonthEnd;
        private System.Windows.Forms.Label label1;
        private CurrencyLookUp lkupCurrency;
        private DepartmentLookUp lkupDepartment;
        private BranchLookUp lkupBranch;
        private CompanyLookUp lkupCompany;
        private SwitchEdit swedtOnlyMonthly;
        private SwitchEdit swedtGroupSubBranches;
        private SwitchEdit swedtSummaryOnly;
        private SwitchEdit swedtIncludeZeroBalance;
        private BaseCombo baseCombo_SortOrder;
        private System.Windows.Forms.Label label7;
        private SwitchEdit switchEdit_CurrencyTotals;
        private SwitchEdit switchEdit_IncludeGSTCode;
        private SwitchEdit switchEdit_ConsolidateBranches;
        private SwitchEdit switchEdit_ConsolidateDepartments;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_End;
        private System.Windows.Forms.Label label10;
        private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_Start;
        private System.Windows.Forms.Label label9;

        public GeneralLedgerTrialBalanceEdit()
        {
            InitializeComponent();

            // GeneralLedgerCode is the preselected item, and HandleAccept casts SelectedValue back
            // to this enum, so the combo must only hold its members.
            baseCombo_SortOrder.InitialiseComboUsingEnum(typeof(GeneralLedgerTrialBalanceReport.enumSortOrder),
                (GeneralLedgerTrialBalanceReport.enumSortOrder)GeneralLedgerTrialBalanceReport.enumSortOrder.GeneralLedgerCode);

            // The role passed to CheckUserContainsSecurityRole comes from the ledger manager
            // record, not from this form.
            if (!this.DesignMode)
            {
                GeneralLedgerService glService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
                GeneralLedgerManagerDR glManager = glService.GetGeneralLedgerManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(glManager.ReportSecurityRole);
            }
        }

        private void GeneralLedgerTrialBalanceEdit_Load(object sender, EventArgs e)
        {
            cService = ClientApplicationManager.Instance.Factory.GetCommonService();
        }

        public override bool HandleAccept()
        {
            try
            {
                // The finally block puts the cursor back to Default whether the report opens or an
                // exception is caught.
                this.Cursor = Cursors.WaitCursor;
                DatabaseManagerDR dbManDR = cService.GetDatabaseManagerDR();

                GeneralLedgerTrialBalanceReport report = new GeneralLedgerTrialBalanceReport();

                // Report attributes
                DataSet ds = null;
                // Each lookup's Value is placed straight into the SQL text. When no row comes
                // back, the matching report property is left unset. For example, a lookup still at
                // its designer value of 0 finds no Company row unless a row with Oid 0 exists.
                ds = cService.GetDataSetFromSql("SELECT * FROM Company WHERE Oid=" + lkupCompany.Value);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    report.Company = new CompanyDR(ds.Tables[0].Rows[0]);
                }

                ds = cService.GetDataSetFromSql("SELECT * FROM Branch WHERE Oid=" + lkupBranch.Value);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    report.Branch = new BranchDR(ds.Tables[0].Rows[0]);
                }

                ds = cService.GetDataSetFromSql("SELECT * FROM Department WHERE Oid=" + lkupDepartment.Value);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    report.Department = new DepartmentDR(ds.Tables[0].Rows[0]);
                }

                ds = cService.GetDataSetFromSql("SELECT * FROM Currency WHERE Oid=" + lkupCurrency.Value);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    report.Currency = new CurrencyDR(ds.Tables[0].Rows[0]);
                }

                // Consolidation always uses the database manager's default branch or department,
                // whatever the Branch and Department lookups hold.
                if (switchEdit_ConsolidateBranches.Checked)
                {
                    ds = cService.GetBranchDataSet(false, dbManDR.DefaultBranch);
                    report.ConsolidationBranch = new BranchDR(ds);
                }

                if (switchEdit_ConsolidateDepartments.Checked)
                {
                    ds = cService.GetDepartmentDataSet(dbManDR.DefaultDepartment);
                    report.ConsolidationDepartment = new DepartmentDR(ds);
                }

                // If the date editor holds no value, the cast throws, and the catch below reports
                // it in the status strip.
                report.MonthEndDate = (DateTime)edtMonthEnd.Value;
                report.CheckMonthlyOnly = swedtOnlyMonthly.Checked;
                report.GroupAndSubTotalBranches = swedtGroupSubBranches.Checked;
                report.SummaryOnly = swedtSummaryOnly.Checked;
                report.IncludeZeroBalanceAccounts = swedtIncludeZeroBalance.Checked;
                report.IncludeGSTCodeColumn = switchEdit_IncludeGSTCode.Checked;

                // The switch works the other way round from the report flag: ticking Report in
                // Currency Totals sets ReportInLocalCurrency to false.
                if (switchEdit_CurrencyTotals.Checked)
                {
                    report.ReportInLocalCurrency = false;
                }
                else
                {
                    report.ReportInLocalCurrency = true;
                }

                report.SortOrder = (GeneralLedgerTrialBalanceReport.enumSortOrder)baseCombo_SortOrder.SelectedValue;

                GeneralLedgerService gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
                // An IntValue of 0 means no lower bound, and StartAccountCode is left unset.
                // Otherwise the Oid is turned into the account's Code, so the range is set by
                // codes, not by Oids.
                if (this.generalLedgerAccountLookUp_Start.IntValue != 0)
                {
                    DataSet glaDataSet = gService.GetGeneralLedgerAccountDataSet(false, generalLedgerAccountLookUp_Start.IntValue);
                    report.StartAccountCode = new GeneralLedgerAccountDR(glaDataSet).Code;
                }

                if (this.generalLedgerAccountLookUp_End.IntValue != 0)
                {
                    DataSet glaDataSet = gService.GetGeneralLedgerAccountDataSet(false, generalLedgerAccountLookUp_End.IntValue);
                    report.EndAccountCode = new GeneralLedgerAccountDR(glaDataSet).Code;
                }

                // Init is called after every property has been set and before ShowPreview.
                report.Init();
                report.ShowPreview();

            }
            catch (Exception exception)
            {
                // The message is shown in the status strip and the exception is not rethrown, so a
                // failed report leaves the form as it was.
                StatusStripText = exception.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // Returns false both after a successful preview and after an error.
            return false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose; the base class is
            // always called afterwards.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerTrialBalanceEdit));
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.edtMonthEnd = new DateMonthEndEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.lkupCurrency = new CurrencyLookUp();
            this.lkupDepartment = new DepartmentLookUp();
            this.lkupBranch = new BranchLookUp();
            this.lkupCompany = new CompanyLookUp();
            this.swedtOnlyMonthly = new SwitchEdit();
            this.swedtGroupSubBranches = new SwitchEdit();
            this.swedtSummaryOnly = new SwitchEdit();
            this.swedtIncludeZeroBalance = new SwitchEdit();
            this.baseCombo_SortOrder = new BaseCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.switchEdit_CurrencyTotals = new SwitchEdit();
            this.switchEdit_IncludeGSTCode = new SwitchEdit();
            this.switchEdit_ConsolidateBranches = new SwitchEdit();
            this.switchEdit_ConsolidateDepartments = new SwitchEdit();
            this.generalLedgerAccountLookUp_End = new GeneralLedgerAccountLookUp();
            this.label10 = new System.Windows.Forms.Label();
            this.generalLedgerAccountLookUp_Start = new GeneralLedgerAccountLookUp();
            this.label9 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(544, 315);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(438, 315);
            this.button_Accept.TabIndex = 101;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(9, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(307, 20);
            this.label5.TabIndex = 8;
            this.label5.Text = "Currency";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(9, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(307, 20);
            this.label4.TabIndex = 6;
            this.label4.Text = "Department";
            this.label4.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(307, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Branch";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(307, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Company";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // edtMonthEnd
            // 
            this.edtMonthEnd.Location = new System.Drawing.Point(9, 28);
            this.edtMonthEnd.Name = "edtMonthEnd";
            this.edtMonthEnd.Size = new System.Drawing.Size(100, 20);
            this.edtMonthEnd.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(9, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Month Ending";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lkupCurrency
            // 
            this.lkupCurrency.IntValue = 0;
            this.lkupCurrency.Location = new System.Drawing.Point(9, 188);
            this.lkupCurrency.Name = "lkupCurrency";
            this.lkupCurrency.ReadOnly = false;
            this.lkupCurrency.Size = new System.Drawing.Size(307, 20);
            this.lkupCurrency.TabIndex = 9;
            this.lkupCurrency.Value = 0;
            // 
            // lkupDepartment
            // 
            this.lkupDepartment.IntValue = 0;
            this.lkupDepartment.Location = new System.Drawing.Point(9, 148);
            this.lkupDepartment.Name = "lkupDepartment";
            this.lkupDepartment.ReadOnly = false;
            this.lkupDepartment.Size = new System.Drawing.Size(307, 20);
            this.lkupDepartment.TabIndex = 7;
            this.lkupDepartment.Value = 0;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(9, 108);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(307, 20);
            this.lkupBranch.TabIndex = 5;
            this.lkupBranch.Value = 0;
            // 
            // lkupCompany
            // 
            this.lkupCompany.IntValue = 0;
            this.lkupCompany.Location = new System.Drawing.Point(9, 68);
            this.lkupCompany.Name = "lkupCompany";
            this.lkupCompany.ReadOnly = false;
            this.lkupCompany.Size = new System.Drawing.Size(307, 20);
            this.lkupCompany.TabIndex = 3;
            this.lkupCompany.Value = 0;
            // 
            // swedtOnlyMonthly
            // 
            this.swedtOnlyMonthly.Location = new System.Drawing.Point(355, 108);
            this.swedtOnlyMonthly.Name = "swedtOnlyMonthly";
            this.swedtOnlyMonthly.Size = new System.Drawing.Size(258, 20);
            this.swedtOnlyMonthly.TabIndex = 16;
            this.swedtOnlyMonthly.Text = "Only report \'Check Monthly\' accounts";
            this.swedtOnlyMonthly.UseVisualStyleBackColor = true;
            // 
            // swedtGroupSubBranches
            // 
            this.swedtGroupSubBranches.Location = new System.Drawing.Point(355, 128);
            this.swedtGroupSubBranches.Name = "swedtGroupSubBranches";
            this.swedtGroupSubBranches.Size = new System.Drawing.Size(258, 20);
            this.swedtGroupSubBranches.TabIndex = 17;
            this.swedtGroupSubBranches.Text = "Group and Sub Total Branches";
            this.swedtGroupSubBranches.UseVisualStyleBackColor = true;
            // 
            // swedtSummaryOnly
            // 
            this.swedtSummaryOnly.Location = new System.Drawing.Point(355, 148);
            this.swedtSummaryOnly.Name = "swedtSummaryOnly";
            this.swedtSummaryOnly.Size = new System.Drawing.Size(258, 20);
            this.swedtSummaryOnly.TabIndex = 18;
            this.swedtSummaryOnly.Text = "Summary Only";
            this.swedtSummaryOnly.UseVisualStyleBackColor = true;
            // 
            // swedtIncludeZeroBalance
            // 
            this.swedtIncludeZeroBalance.Location = new System.Drawing.Point(355, 168);
            this.swedtIncludeZeroBalance.Name = "swedtIncludeZeroBalance";
            this.swedtIncludeZeroBalance.Size = new System.Drawing.Size(258, 20);
            this.swedtIncludeZeroBalance.TabIndex = 19;
            this.swedtIncludeZeroBalance.Text = "Include Zero Balance Accounts";
            this.swedtIncludeZeroBalance.UseVisualStyleBackColor = true;
            // 
            // baseCombo_SortOrder
            // 
            this.baseCombo_SortOrder.DataSource = null;
            this.baseCombo_SortOrder.DisplayMember = "";
            this.baseCombo_SortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_SortOrder.Location = new System.Drawing.Point(355, 248);
            this.baseCombo_SortOrder.Name = "baseCombo_SortOrder";
            this.baseCombo_SortOrder.ReadOnly = false;
            this.baseCombo_SortOrder.Size = new System.Drawing.Size(258, 21);
            this.baseCombo_SortOrder.TabIndex = 23;
            this.baseCombo_SortOrder.ValueMember = "";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(355, 228);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(258, 20);
            this.label7.TabIndex = 22;
            this.label7.Text = "Sort Order";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // switchEdit_CurrencyTotals
            // 
            this.switchEdit_CurrencyTotals.Location = new System.Drawing.Point(355, 188);
            this.switchEdit_CurrencyTotals.Name = "switchEdit_CurrencyTotals";
            this.switchEdit_CurrencyTotals.Size = new System.Drawing.Size(258, 20);
            this.switchEdit_CurrencyTotals.TabIndex = 20;
            this.switchEdit_CurrencyTotals.Text = "Report in Currency Totals";
            this.switchEdit_CurrencyTotals.UseVisualStyleBackColor = true;
            // 
            // switchEdit_IncludeGSTCode
            // 
            this.switchEdit_IncludeGSTCode.Location = new System.Drawing.Point(355, 208);
            this.switchEdit_IncludeGSTCode.Name = "switchEdit_IncludeGSTCode";
            this.switchEdit_IncludeGSTCode.Size = new System.Drawing.Size(258, 20);
            this.switchEdit_IncludeGSTCode.TabIndex = 21;
            this.switchEdit_IncludeGSTCode.Text = "Include GST Code Column";
            this.switchEdit_IncludeGSTCode.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ConsolidateBranches
            // 
            this.switchEdit_ConsolidateBranches.Location = new System.Drawing.Point(355, 68);
            this.switchEdit_ConsolidateBranches.Name = "switchEdit_ConsolidateBranches";
            this.switchEdit_ConsolidateBranches.Size = new System.Drawing.Size(258, 20);
            this.switchEdit_ConsolidateBranches.TabIndex = 14;
            this.switchEdit_ConsolidateBranches.Text = "Consolidate Branches";
            this.switchEdit_ConsolidateBranches.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ConsolidateDepartments
            // 
            this.switchEdit_ConsolidateDepartments.Location = new System.Drawing.Point(355, 88);
            this.switchEdit_ConsolidateDepartments.Name = "switchEdit_ConsolidateDepartments";
            this.switchEdit_ConsolidateDepartments.Size = new System.Drawing.Size(258, 20);
            this.switchEdit_ConsolidateDepartments.TabIndex = 15;
            this.switchEdit_ConsolidateDepartments.Text = "Consolidate Departments";
            this.switchEdit_ConsolidateDepartments.UseVisualStyleBackColor = true;
            // 
            // generalLedgerAccountLookUp_End
            // 
            this.generalLedgerAccountLookUp_End.IntValue = 0;
            this.generalLedgerAccountLookUp_End.Location = new System.Drawing.Point(9, 268);
            this.generalLedgerAccountLookUp_End.Name = "generalLedgerAccountLookUp_End";
            this.generalLedgerAccountLookUp_End.ReadOnly = false;
            this.generalLedgerAccountLookUp_End.Size = new System.Drawing.Size(307, 20);
            this.generalLedgerAccountLookUp_End.TabIndex = 13;
            this.generalLedgerAccountLookUp_End.Value = 0;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(9, 248);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(307, 20);
            this.label10.TabIndex = 12;
            this.label10.Text = "GL Account End";
            this.label10.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // generalLedgerAccountLookUp_Start
            // 
            this.generalLedgerAccountLookUp_Start.IntValue = 0;
            this.generalLedgerAccountLookUp_Start.Location = new System.Drawing.Point(9, 228);
            this.generalLedgerAccountLookUp_Start.Name = "generalLedgerAccountLookUp_Start";
            this.generalLedgerAccountLookUp_Start.ReadOnly = false;
            this.generalLedgerAccountLookUp_Start.Size = new System.Drawing.Size(307, 20);
            this.generalLedgerAccountLookUp_Start.TabIndex = 11;
            this.generalLedgerAccountLookUp_Start.Value = 0;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(9, 208);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(307, 20);
            this.label9.TabIndex = 10;
            this.label9.Text = "GL Account Start";
            this.label9.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // GeneralLedgerTrialBalanceEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(656, 364);
            this.Controls.Add(this.generalLedgerAccountLookUp_End);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.generalLedgerAccountLookUp_Start);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.switchEdit_ConsolidateDepartments);
            this.Controls.Add(this.switchEdit_ConsolidateBranches);
            this.Controls.Add(this.switchEdit_IncludeGSTCode);
            this.Controls.Add(this.switchEdit_CurrencyTotals);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.baseCombo_SortOrder);
            this.Controls.Add(this.swedtIncludeZeroBalance);
            this.Controls.Add(this.swedtSummaryOnly);
            this.Controls.Add(this.swedtGroupSubBranches);
            this.Controls.Add(this.swedtOnlyMonthly);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.edtMonthEnd);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lkupCurrency);
            this.Controls.Add(this.lkupDepartment);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.lkupCompany);
            this.Name = "GeneralLedgerTrialBalanceEdit";
            this.Text = "General Ledger Trial Balance - Last Year Comparison";
            this.Load += new System.EventHandler(this.GeneralLedgerTrialBalanceEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.lkupCompany, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.lkupDepartment, 0);
            this.Controls.SetChildIndex(this.lkupCurrency, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.edtMonthEnd, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.Controls.SetChildIndex(this.label5, 0);
            this.Controls.SetChildIndex(this.swedtOnlyMonthly, 0);
            this.Controls.SetChildIndex(this.swedtGroupSubBranches, 0);
            this.Controls.SetChildIndex(this.swedtSummaryOnly, 0);
            this.Controls.SetChildIndex(this.swedtIncludeZeroBalance, 0);
            this.Controls.SetChildIndex(this.baseCombo_SortOrder, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.switchEdit_CurrencyTotals, 0);
            this.Controls.SetChildIndex(this.switchEdit_IncludeGSTCode, 0);
            this.Controls.SetChildIndex(this.switchEdit_ConsolidateBranches, 0);
            this.Controls.SetChildIndex(this.switchEdit_ConsolidateDepartments, 0);
            this.Controls.SetChildIndex(this.label9, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp_Start, 0);
            this.Controls.SetChildIndex(this.label10, 0);
            this.Controls.SetChildIndex(this.generalLedgerAccountLookUp_End, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
