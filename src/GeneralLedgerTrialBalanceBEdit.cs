/*
 * Collects the parameters for a budget-comparison trial balance report and, on accept, builds and
 * previews a GeneralLedgerTrialBalanceBReport. The constructor fills the sort-order list and,
 * outside the designer, checks the user's report security role. The Load handler fetches the
 * common service, which HandleAccept then uses for every lookup query, so accept depends on Load
 * having run first. HandleAccept turns each selected lookup, switch and date into a report
 * property, then calls Init and ShowPreview in that order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Veldazo.Report;

namespace Veldazo 
{
	public class GeneralLedgerTrialBalanceBEdit : BaseReportForm
	{
		private CommonService cService;
		private System.ComponentModel.IContainer components;
		private Veldazo.CurrencyLookUp lkupCurrency;
		private Veldazo.DepartmentLookUp lkupDepartment;
		private Veldazo.BranchLookUp lkupBranch;
		private Veldazo.CompanyLookUp lkupCompany;

		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private Veldazo.DateMonthEndEdit edtMonthEnd;
		private System.Windows.Forms.Label label1;
		private SwitchEdit swedtOnlyMonthly;
		private SwitchEdit swedtGroupSubBranches;
		private SwitchEdit swedtSummaryOnly;
		private SwitchEdit swedtIncludeZeroBalance;
		private BaseCombo baseCombo_SortOrder;
		private System.Windows.Forms.Label label7;
		private SwitchEdit switchEdit_CurrencyTotals;
		private SwitchEdit switchEdit_ConsolidateDepartments;
		private SwitchEdit switchEdit_ConsolidateBranches;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_End;
		private System.Windows.Forms.Label label10;
		private GeneralLedgerAccountLookUp generalLedgerAccountLookUp_Start;
		private System.Windows.Forms.Label label9;
	
		public GeneralLedgerTrialBalanceBEdit()
		{
			InitializeComponent();
			// Lists the enum values in the sort combo with ByCodes preselected.
			this.baseCombo_SortOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.GeneralLedgerTrialBalanceReport.enumSortOrder),Veldazo.Report.GeneralLedgerTrialBalanceReport.enumSortOrder.ByCodes);
			// Skipped in the designer so the service and security calls only run at run time.
			if (! this.DesignMode)
			{
				GeneralLedgerService generalLedgerService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				GeneralLedgerManagerDR generalLedgerManagerDR1 = generalLedgerService.GetGeneralLedgerManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(generalLedgerManagerDR1.ReportSecurityRole);
			}
		}

		private void GeneralLedgerTrialBalanceEdit_Load(object sender, System.EventArgs e)
		{
			// HandleAccept dereferences cService, so it stays null until this handler has run.
			this.cService = ClientApplicationManager.Instance.Factory.GetCommonService();		
		}

		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				
				Veldazo.Report.GeneralLedgerTrialBalanceBReport rpt = new Veldazo.Report.GeneralLedgerTrialBalanceBReport();

				DatabaseManagerDR databaseManagerDR1 = this.cService.GetDatabaseManagerDR();
				DataSet ds1 = null;
				// Each lookup value is converted to an int and matched on Oid. When no row
				// matches, for example a lookup left at its initial 0 with no row of Oid 0, the
				// matching report property is left unset.
				ds1 = this.cService.GetDataSetFromSql("SELECT * FROM Company WHERE Oid=" + Convert.ToInt32(this.lkupCompany.Value));
				if(ds1.Tables[0].Rows.Count > 0)
				{
					rpt.Company = new CompanyDR(ds1.Tables[0].Rows[0]);
				}

				ds1 = this.cService.GetDataSetFromSql("SELECT * FROM Branch WHERE Oid=" + Convert.ToInt32(this.lkupBranch.Value));
				if(ds1.Tables[0].Rows.Count > 0)
				{
					rpt.Branch = new BranchDR(ds1.Tables[0].Rows[0]);
				}

				ds1 = this.cService.GetDataSetFromSql("SELECT * FROM Department WHERE Oid=" + Convert.ToInt32(this.lkupDepartment.Value));
				if(ds1.Tables[0].Rows.Count > 0)
				{
					rpt.Department = new DepartmentDR(ds1.Tables[0].Rows[0]);
				}

				ds1 = this.cService.GetDataSetFromSql("SELECT * FROM Currency WHERE Oid=" + Convert.ToInt32(this.lkupCurrency.Value));
				if(ds1.Tables[0].Rows.Count > 0)
				{
					rpt.Currency = new CurrencyDR(ds1.Tables[0].Rows[0]);	
				}

				// Consolidation takes the database's default branch and default department, not
				// the values chosen in the branch and department lookups.
				if(this.switchEdit_ConsolidateBranches.Checked == true)
				{
					DataSet ds2 = this.cService.GetBranchDataSet(false,databaseManagerDR1.DefaultBranch);
					rpt.ConsolidationBranch = new BranchDR(ds2);		
				}

				if(this.switchEdit_ConsolidateDepartments.Checked == true)
				{
					DataSet ds2 = this.cService.GetDepartmentDataSet(databaseManagerDR1.DefaultDepartment);
					rpt.ConsolidationDepartment = new DepartmentDR(ds2);
				}

				// This cast throws if the month-end editor holds no DateTime, and the catch below
				// turns that into a status message.
				rpt.MonthEndDate = (System.DateTime)this.edtMonthEnd.Value;
				rpt.CheckMonthlyOnly = this.swedtOnlyMonthly.Checked;
				rpt.GroupAndSubTotalBranches = this.swedtGroupSubBranches.Checked;
				rpt.SummaryOnly = this.swedtSummaryOnly.Checked;
				rpt.IncludeZeroBalanceAccounts = this.swedtIncludeZeroBalance.Checked;
				
				// The flag is inverted: checked means currency totals, so ReportInLocalCurrency is
				// false; unchecked gives true.
				if(this.switchEdit_CurrencyTotals.Checked == true)
				{
					rpt.ReportInLocalCurrency = false;
				}
				else
				{
					rpt.ReportInLocalCurrency = true;
				}

				rpt.SortOrder = ((Veldazo.Report.GeneralLedgerTrialBalanceBReport.enumSortOrder)this.baseCombo_SortOrder.SelectedValue);
				
				GeneralLedgerService generalLedgerService1 = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

				// An IntValue of 0 means no account was picked, so that end of the range stays
				// unset. Only the account's Code is handed to the report, not its id.
				if (this.generalLedgerAccountLookUp_Start.IntValue != 0)
				{
					DataSet ds = generalLedgerService1.GetGeneralLedgerAccountDataSet(false, this.generalLedgerAccountLookUp_Start.IntValue);
					rpt.StartAccountCode = new GeneralLedgerAccountDR(ds).Code;
				}
				if (this.generalLedgerAccountLookUp_End.IntValue != 0)
				{
					DataSet ds = generalLedgerService1.GetGeneralLedgerAccountDataSet(false,this.generalLedgerAccountLookUp_End.IntValue);
					rpt.EndAccountCode = new GeneralLedgerAccountDR(ds).Code;
				}

				// Init is called before ShowPreview so the report is set up from the properties
				// assigned above.
				rpt.Init();
				rpt.ShowPreview();

				
			}
			catch (System.Exception err)
			{
				// Any exception from the queries, casts or report is shown as status text instead
				// of propagating. The finally block still restores the cursor.
				this.StatusStripText = err.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			// Returns false whether the preview succeeded or failed.
			return false;
		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then defers to the base
		/// form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		

		
		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerTrialBalanceBEdit));
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.edtMonthEnd = new Veldazo.DateMonthEndEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.lkupCurrency = new Veldazo.CurrencyLookUp();
			this.lkupDepartment = new Veldazo.DepartmentLookUp();
			this.lkupBranch = new Veldazo.BranchLookUp();
			this.lkupCompany = new Veldazo.CompanyLookUp();
			this.swedtOnlyMonthly = new Veldazo.SwitchEdit();
			this.swedtGroupSubBranches = new Veldazo.SwitchEdit();
			this.swedtSummaryOnly = new Veldazo.SwitchEdit();
			this.swedtIncludeZeroBalance = new Veldazo.SwitchEdit();
			this.baseCombo_SortOrder = new Veldazo.BaseCombo();
			this.label7 = new System.Windows.Forms.Label();
			this.switchEdit_CurrencyTotals = new Veldazo.SwitchEdit();
			this.switchEdit_ConsolidateDepartments = new Veldazo.SwitchEdit();
			this.switchEdit_ConsolidateBranches = new Veldazo.SwitchEdit();
			this.generalLedgerAccountLookUp_End = new Veldazo.GeneralLedgerAccountLookUp();
			this.label10 = new System.Windows.Forms.Label();
			this.generalLedgerAccountLookUp_Start = new Veldazo.GeneralLedgerAccountLookUp();
			this.label9 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(508, 313);
			this.button_Cancel.TabIndex = 102;
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(402, 313);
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
			this.lkupCurrency.Value = ((object)(0));
			// 
			// lkupDepartment
			// 
			this.lkupDepartment.IntValue = 0;
			this.lkupDepartment.Location = new System.Drawing.Point(9, 148);
			this.lkupDepartment.Name = "lkupDepartment";
			this.lkupDepartment.ReadOnly = false;
			this.lkupDepartment.Size = new System.Drawing.Size(307, 20);
			this.lkupDepartment.TabIndex = 7;
			this.lkupDepartment.Value = ((object)(0));
			// 
			// lkupBranch
			// 
			this.lkupBranch.IntValue = 0;
			this.lkupBranch.Location = new System.Drawing.Point(9, 108);
			this.lkupBranch.Name = "lkupBranch";
			this.lkupBranch.ReadOnly = false;
			this.lkupBranch.Size = new System.Drawing.Size(307, 20);
			this.lkupBranch.TabIndex = 5;
			this.lkupBranch.Value = ((object)(0));
			// 
			// lkupCompany
			// 
			this.lkupCompany.IntValue = 0;
			this.lkupCompany.Location = new System.Drawing.Point(9, 68);
			this.lkupCompany.Name = "lkupCompany";
			this.lkupCompany.ReadOnly = false;
			this.lkupCompany.Size = new System.Drawing.Size(307, 20);
			this.lkupCompany.TabIndex = 3;
			this.lkupCompany.Value = ((object)(0));
			// 
			// swedtOnlyMonthly
			// 
			this.swedtOnlyMonthly.Location = new System.Drawing.Point(341, 108);
			this.swedtOnlyMonthly.Name = "swedtOnlyMonthly";
			this.swedtOnlyMonthly.Size = new System.Drawing.Size(258, 20);
			this.swedtOnlyMonthly.TabIndex = 16;
			this.swedtOnlyMonthly.Text = "Only report \'Check Monthly\' accounts";
			this.swedtOnlyMonthly.UseVisualStyleBackColor = true;
			// 
			// swedtGroupSubBranches
			// 
			this.swedtGroupSubBranches.Location = new System.Drawing.Point(341, 128);
			this.swedtGroupSubBranches.Name = "swedtGroupSubBranches";
			this.swedtGroupSubBranches.Size = new System.Drawing.Size(258, 20);
			this.swedtGroupSubBranches.TabIndex = 17;
			this.swedtGroupSubBranches.Text = "Group and Sub Total Branches";
			this.swedtGroupSubBranches.UseVisualStyleBackColor = true;
			// 
			// swedtSummaryOnly
			// 
			this.swedtSummaryOnly.Location = new System.Drawing.Point(341, 148);
			this.swedtSummaryOnly.Name = "swedtSummaryOnly";
			this.swedtSummaryOnly.Size = new System.Drawing.Size(258, 20);
			this.swedtSummaryOnly.TabIndex = 18;
			this.swedtSummaryOnly.Text = "Summary Only";
			this.swedtSummaryOnly.UseVisualStyleBackColor = true;
			// 
			// swedtIncludeZeroBalance
			// 
			this.swedtIncludeZeroBalance.Location = new System.Drawing.Point(341, 168);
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
			this.baseCombo_SortOrder.Location = new System.Drawing.Point(341, 228);
			this.baseCombo_SortOrder.Name = "baseCombo_SortOrder";
			this.baseCombo_SortOrder.ReadOnly = false;
			this.baseCombo_SortOrder.Size = new System.Drawing.Size(258, 21);
			this.baseCombo_SortOrder.TabIndex = 22;
			this.baseCombo_SortOrder.ValueMember = "";
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(341, 208);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(258, 20);
			this.label7.TabIndex = 21;
			this.label7.Text = "Sort Order";
			this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// switchEdit_CurrencyTotals
			// 
			this.switchEdit_CurrencyTotals.Location = new System.Drawing.Point(341, 188);
			this.switchEdit_CurrencyTotals.Name = "switchEdit_CurrencyTotals";
			this.switchEdit_CurrencyTotals.Size = new System.Drawing.Size(258, 20);
			this.switchEdit_CurrencyTotals.TabIndex = 20;
			this.switchEdit_CurrencyTotals.Text = "Report in Currency Totals";
			this.switchEdit_CurrencyTotals.UseVisualStyleBackColor = true;
			// 
			// switchEdit_ConsolidateDepartments
			// 
			this.switchEdit_ConsolidateDepartments.Location = new System.Drawing.Point(341, 88);
			this.switchEdit_ConsolidateDepartments.Name = "switchEdit_ConsolidateDepartments";
			this.switchEdit_ConsolidateDepartments.Size = new System.Drawing.Size(258, 20);
			this.switchEdit_ConsolidateDepartments.TabIndex = 15;
			this.switchEdit_ConsolidateDepartments.Text = "Consolidate Departments";
			this.switchEdit_ConsolidateDepartments.UseVisualStyleBackColor = true;
			// 
			// switchEdit_ConsolidateBranches
			// 
			this.switchEdit_ConsolidateBranches.Location = new System.Drawing.Point(341, 68);
			this.switchEdit_ConsolidateBranches.Name = "switchEdit_ConsolidateBranches";
			this.switchEdit_ConsolidateBranches.Size = new System.Drawing.Size(258, 20);
			this.switchEdit_ConsolidateBranches.TabIndex = 14;
			this.switchEdit_ConsolidateBranches.Text = "Consolidate Branches";
			this.switchEdit_ConsolidateBranches.UseVisualStyleBackColor = true;
			// 
			// generalLedgerAccountLookUp_End
			// 
			this.generalLedgerAccountLookUp_End.IntValue = 0;
			this.generalLedgerAccountLookUp_End.Location = new System.Drawing.Point(9, 268);
			this.generalLedgerAccountLookUp_End.Name = "generalLedgerAccountLookUp_End";
			this.generalLedgerAccountLookUp_End.ReadOnly = false;
			this.generalLedgerAccountLookUp_End.Size = new System.Drawing.Size(307, 20);
			this.generalLedgerAccountLookUp_End.TabIndex = 13;
			this.generalLedgerAccountLookUp_End.Value = ((object)(0));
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
			this.generalLedgerAccountLookUp_Start.Value = ((object)(0));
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
			// GeneralLedgerTrialBalanceBEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(620, 362);
			this.Controls.Add(this.generalLedgerAccountLookUp_End);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.generalLedgerAccountLookUp_Start);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.switchEdit_ConsolidateDepartments);
			this.Controls.Add(this.switchEdit_ConsolidateBranches);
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
			this.Name = "GeneralLedgerTrialBalanceBEdit";
			this.Text = "General Ledger Trial Balance - Budget Comparison";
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
