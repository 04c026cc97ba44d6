/*
 * Shows a form for the general ledger trial balance report, where the user picks a month end,
 * company, branch and sort order. The constructor fills the sort combo from an enum and, when not
 * in design mode, checks that the user holds the ledger report security role. The Load handler
 * fetches the CommonService that HandleAccept uses, so Accept depends on Load having run first.
 * HandleAccept loads the chosen Branch and Company rows by oid, copies the inputs onto a new
 * GeneralLedgerTrialBalanceCReport, calls Init and shows a preview. Any error goes to the status
 * strip.
 */
using Veldazo.Report;

using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for GeneralLedgerTrialBalanceCEdit.
	/// </summary>
	public class GeneralLedgerTrialBalanceCEdit : BaseReportForm
	{
		/// <summary>
		/// Assigned in the Load handler and null before it runs.
		/// </summary>
		private CommonService cService;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DateMonthEndEdit edtMonthEnd;
		private System.Windows.Forms.Label label1;
		private BaseCombo baseCombo_SortOrder;
		private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label3;
        private BranchLookUp lkupBranch;
        private System.Windows.Forms.Label label2;
        private CompanyLookUp companyLookUp1;
        
        public GeneralLedgerTrialBalanceCEdit()
		{
			InitializeComponent();
            // The combo starts with GeneralLedgerTrialBalance selected.
            baseCombo_SortOrder.InitialiseComboUsingEnum(typeof(GeneralLedgerTrialBalanceReport.enumSortOrder), GeneralLedgerTrialBalanceReport.enumSortOrder.GeneralLedgerTrialBalance);
			// The service lookup and role check happen only at runtime, not when the designer
			// builds the form.
			if (this.DesignMode == false)
			{
				GeneralLedgerService generalLedgerService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				GeneralLedgerManagerDR manager = generalLedgerService.GetGeneralLedgerManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(manager.ReportSecurityRole);
			}
		}

		private void GeneralLedgerTrialBalanceEdit_Load(object sender, System.EventArgs e)
		{
			cService = ClientApplicationManager.Instance.Factory.GetCommonService();
			
		}

		public override bool HandleAccept()
		{
			try
			{
				// The wait cursor stays on until the finally block restores the default cursor,
				// even after an error.
				this.Cursor = Cursors.WaitCursor;

				GeneralLedgerTrialBalanceCReport report = new GeneralLedgerTrialBalanceCReport();

				cService.GetDatabaseManagerDR();

				DataSet dsDetails = null;
                // If no Branch row matches the lookup oid, report.Branch is left unset; Company
                // below follows the same rule, but its record is built from the whole table rather
                // than one row.
                dsDetails = cService.GetDataSetFromSql("SELECT * FROM Branch WHERE Oid=" + HelperObject.ObjectToInt(lkupBranch.Value));
                if (dsDetails.Tables[0].Rows.Count > 0)
                {
                    report.Branch = new BranchDR(dsDetails.Tables[0].Rows[0]);
                }

                DataTable dtDetails = cService.GetDataTableFromSql("SELECT * FROM Company WHERE Oid=" + companyLookUp1.IntValue);
                if (dtDetails.Rows.Count > 0)
                { 
                    report.Company = new CompanyDR(dtDetails);
                }

				// Unboxing throws if the month end value is null or not a DateTime, and the catch
				// below turns that into a status message.
				report.MonthEndDate = (DateTime)edtMonthEnd.Value;
				report.SortOrder	= (GeneralLedgerTrialBalanceCReport.enumSortOrder)baseCombo_SortOrder.SelectedValue;
				// Init is called only after every report field has been set, and ShowPreview comes
				// after it.
				report.Init();
				report.ShowPreview();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}

			return false; // Close the screen?
		}
		
	

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeneralLedgerTrialBalanceCEdit));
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
            this.button_Cancel.Location = new System.Drawing.Point(524, 131);
            this.button_Cancel.TabIndex = 102;
            // 
            // button_Accept
            // 
            this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
            this.button_Accept.Location = new System.Drawing.Point(418, 131);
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
            // GeneralLedgerTrialBalanceCEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 180);
            this.Controls.Add(this.companyLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.baseCombo_SortOrder);
            this.Controls.Add(this.edtMonthEnd);
            this.Controls.Add(this.label1);
            this.Name = "GeneralLedgerTrialBalanceCEdit";
            this.Text = "General Ledger Trial Balance - Open Month Change Closing";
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
	}
}
