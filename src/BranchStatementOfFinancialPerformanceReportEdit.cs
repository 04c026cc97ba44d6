/*
 * A dialog that collects a month end, company, branch and sort order, then builds and previews the
 * branch statement of financial performance report. The constructor runs a security-role check
 * outside design mode. The Load handler obtains the common service that HandleAccept later uses to
 * read the branch and company rows. HandleAccept shows any error in the status strip and returns
 * false on every path.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Veldazo.Shared;
using Veldazo.ClientDataDefinition;
using Veldazo.Report;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
	public class BranchStatementOfFinancialPerformanceReportEdit : BaseReportForm
	{
        private System.ComponentModel.IContainer components;

        private DateMonthEndEdit edtMonthEnd;
        private System.Windows.Forms.Label label1;
        private BaseCombo baseCombo_SortOrder;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label2;
        private CompanyLookUp companyLookUp1;

		#region Declarations
        /// <summary>
        /// Set only in the Load handler, so HandleAccept depends on Load having run first.
        /// </summary>
        private CommonService cService;
        #endregion
		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BranchStatementOfFinancialPerformanceReportEdit));
            this.edtMonthEnd = new Veldazo.DateMonthEndEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.baseCombo_SortOrder = new Veldazo.BaseCombo();
            this.label7 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label2 = new System.Windows.Forms.Label();
            this.companyLookUp1 = new Veldazo.CompanyLookUp();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
            this.button_Cancel.Location = new System.Drawing.Point(524, 117);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(418, 117);
            this.button_Accept.TabIndex = 101;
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
            // baseCombo_SortOrder
            // 
            this.baseCombo_SortOrder.DataSource = null;
            this.baseCombo_SortOrder.DisplayMember = "";
            this.baseCombo_SortOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.baseCombo_SortOrder.Location = new System.Drawing.Point(357, 29);
            this.baseCombo_SortOrder.Name = "baseCombo_SortOrder";
            this.baseCombo_SortOrder.ReadOnly = false;
            this.baseCombo_SortOrder.Size = new System.Drawing.Size(258, 21);
            this.baseCombo_SortOrder.TabIndex = 7;
            this.baseCombo_SortOrder.ValueMember = "";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(357, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(258, 20);
            this.label7.TabIndex = 6;
            this.label7.Text = "Sort Order";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(9, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(307, 20);
            this.label3.TabIndex = 2;
            this.label3.Text = "Company";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(9, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(307, 20);
            this.label2.TabIndex = 4;
            this.label2.Text = "Branch";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // companyLookUp1
            // 
            this.companyLookUp1.IntValue = 0;
            this.companyLookUp1.Location = new System.Drawing.Point(9, 68);
            this.companyLookUp1.Name = "companyLookUp1";
            this.companyLookUp1.ReadOnly = false;
            this.companyLookUp1.Size = new System.Drawing.Size(307, 20);
            this.companyLookUp1.TabIndex = 3;
            this.companyLookUp1.Value = 0;
            // 
            // BranchStatementOfFinancialPerformanceReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 166);
            this.Controls.Add(this.companyLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.baseCombo_SortOrder);
            this.Controls.Add(this.edtMonthEnd);
            this.Controls.Add(this.label1);
            this.Name = "BranchStatementOfFinancialPerformanceReportEdit";
            this.Text = "Branch Statement of Financial Performance Report";
            this.Load += new System.EventHandler(this.GeneralLedgerTrialBalanceEdit_Load);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.edtMonthEnd, 0);
            this.Controls.SetChildIndex(this.baseCombo_SortOrder, 0);
            this.Controls.SetChildIndex(this.label7, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.companyLookUp1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
		#region Constructor
		public BranchStatementOfFinancialPerformanceReportEdit()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // The combo is filled from the trial balance report's sort-order enum, with that
            // enum's default value preselected.
            this.baseCombo_SortOrder.InitialiseComboUsingEnum(typeof(GeneralLedgerTrialBalanceReport.enumSortOrder), default(GeneralLedgerTrialBalanceReport.enumSortOrder));
            // The service and security calls are skipped in design mode, because the designer has
            // no client application context to call into.
            if (!DesignMode)
            {
                GeneralLedgerService dService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
                GeneralLedgerManagerDR generalLedgerManagerDR = dService.GetGeneralLedgerManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(generalLedgerManagerDR.ReportSecurityRole);
            }
		}
		#endregion

		#region GeneralLedgerTrialBalanceEdit_Load
		/// <summary>
		/// Caches the common service for HandleAccept, which reads the branch and company rows
		/// through it.
		/// </summary>
		private void GeneralLedgerTrialBalanceEdit_Load(object sender, System.EventArgs e)
		{
            this.cService = ClientApplicationManager.Instance.Factory.GetCommonService();
		}
		#endregion

		#region HandleAccept
		/// <summary>
		/// The branch and company are looked up by the lookups' IntValue, so a lookup left at 0
		/// finds no row. The report's Branch or Company is then left unassigned rather than raising
		/// an error.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

                BranchStatementOfFinancialPerformanceReport report = new BranchStatementOfFinancialPerformanceReport();

                DatabaseManagerDR dmDR = cService.GetDatabaseManagerDR();

                DataSet dsBranch = null;
                dsBranch = cService.GetDataSetFromSql("SELECT * FROM Branch WHERE Oid=" + this.lkupBranch.IntValue);
                if (dsBranch.Tables[0].Rows.Count > 0)
                {
                    report.Branch = new BranchDR(dsBranch.Tables[0].Rows[0]);
                }

                DataTable Company = cService.GetDataTableFromSql("SELECT * FROM Company WHERE Oid=" + this.companyLookUp1.IntValue);
                if (Company.Rows.Count > 0)
                {
                    report.Company = new CompanyDR(Company);
                }

                // Unboxing a null month end to DateTime throws, and the catch below shows that
                // exception's message in the status strip.
                report.MonthEndDate = (DateTime)this.edtMonthEnd.Value;
                report.SortOrder = (BranchStatementOfFinancialPerformanceReport.enumSortOrder)this.baseCombo_SortOrder.SelectedValue;

                // Init runs after every property is assigned, so the report sees the final branch,
                // company, date and sort order.
                report.Init();

                report.ShowPreview();
			}
			catch (Exception ex)
			{
                // Failures are reported in the status strip instead of a dialog, and the form
                // stays open.
                base.StatusStripText = ex.Message;
			}
			finally
			{
				// Runs on success and on failure, so the wait cursor is always cleared.
				this.Cursor = Cursors.Default;
			}
			return false;
		}
		#endregion
        
	}
}
