/*
 * Collects a month-end date, a company and a sort order, then builds the statement of financial
 * position report and opens its preview. Outside the designer, the constructor fills the
 * sort-order combo and checks that the user holds the report security role from the general ledger
 * manager record. The Load handler fetches the common service that HandleAccept uses for its
 * queries, so HandleAccept relies on Load having run first. Any error while building the report is
 * shown in the status strip rather than passed on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Veldazo;
using DevExpress.XtraReports.UI;
using Veldazo.Report;

namespace Veldazo
{
	public class CompanyStatementOfFinancialPositionReportEdit : BaseReportForm
	{		
		private DateMonthEndEdit edtMonthEnd;
		private System.Windows.Forms.Label label1;
        private CommonService cService;
		private BaseCombo baseCombo_SortOrder;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label3;
		private Veldazo.CompanyLookUp companyLookUp1;
		private System.ComponentModel.IContainer components = null;

		public CompanyStatementOfFinancialPositionReportEdit()
		{			
			InitializeComponent();

			// populate sort order
			this.baseCombo_SortOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.GeneralLedgerTrialBalanceReport.enumSortOrder), Veldazo.Report.GeneralLedgerTrialBalanceReport.enumSortOrder.Ascending);

            // The service lookup and role check run only at run time, not when the form is hosted
            // in the designer.
            if ( ! this.DesignMode )
            {
                GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
                GeneralLedgerManagerDR mdr = service.GetGeneralLedgerManagerDR();
                // confirm that the logged user has the required security setting to show this report
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(mdr.ReportSecurityRole);
            }
		}

		private void GeneralLedgerTrialBalanceEdit_Load(object sender, System.EventArgs e)
		{
            this.cService = ClientApplicationManager.Instance.Factory.GetCommonService();
		}
     
       
		public override bool HandleAccept()
		{
			// cursor style
			try
			{
				this.Cursor = Cursors.WaitCursor;
            
				Veldazo.Report.CompanyStatementOfFinancialPositionReport rep = new Veldazo.Report.CompanyStatementOfFinancialPositionReport();

				// retrieve datamanager
				DatabaseManagerDR mdr = this.cService.GetDatabaseManagerDR();
          
				// The company row is read by the lookup's Oid; when no row matches, rep.Company is
				// left unset and the report is still built.
				DataTable dt = this.cService.GetDataTableFromSql("SELECT * FROM Company WHERE Oid=" + this.companyLookUp1.IntValue);  
   
				if ( dt.Rows.Count > 0 )
				{					
					rep.Company = new CompanyDR(dt);
					
				}
				
				// This cast throws if the editor holds no DateTime, and the catch below then shows
				// the message without opening a preview.
				rep.MonthEndDate = (DateTime) this.edtMonthEnd.Value;
			
				rep.SortOrder = (Veldazo.Report.CompanyStatementOfFinancialPositionReport.enumSortOrder) this.baseCombo_SortOrder.SelectedValue;
			
				rep.Init();
				
				rep.ShowPreview();						
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
			finally
			{
				// Resetting here means the wait cursor is cleared on both success and failure.
				this.Cursor = Cursors.Default;              
			}
		
			return false;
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyStatementOfFinancialPositionReportEdit));
			this.edtMonthEnd = new Veldazo.DateMonthEndEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.baseCombo_SortOrder = new Veldazo.BaseCombo();
			this.label7 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.companyLookUp1 = new Veldazo.CompanyLookUp();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Image = ((System.Drawing.Image)(resources.GetObject("button_Cancel.Image")));
			this.button_Cancel.Location = new System.Drawing.Point(524, 82);
			this.button_Cancel.TabIndex = 102;
			// 
			// button_Accept
			// 
			this.button_Accept.Image = ((System.Drawing.Image)(resources.GetObject("button_Accept.Image")));
			this.button_Accept.Location = new System.Drawing.Point(418, 82);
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
			// companyLookUp1
			// 
			this.companyLookUp1.IntValue = 0;
			this.companyLookUp1.Location = new System.Drawing.Point(9, 68);
			this.companyLookUp1.Name = "companyLookUp1";
			this.companyLookUp1.ReadOnly = false;
			this.companyLookUp1.Size = new System.Drawing.Size(307, 20);
			this.companyLookUp1.TabIndex = 3;
			this.companyLookUp1.Value = ((object)(0));
			// 
			// CompanyStatementOfFinancialPositionReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(636, 131);
			this.Controls.Add(this.companyLookUp1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.baseCombo_SortOrder);
			this.Controls.Add(this.edtMonthEnd);
			this.Controls.Add(this.label1);
			this.Name = "CompanyStatementOfFinancialPositionReportEdit";
			this.Text = "Company Statement of Financial Position Report";
			this.Load += new System.EventHandler(this.GeneralLedgerTrialBalanceEdit_Load);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.edtMonthEnd, 0);
			this.Controls.SetChildIndex(this.baseCombo_SortOrder, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.companyLookUp1, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
