/*
 * Builds and previews a general ledger transaction report from the criteria chosen on this form.
 * The constructor fills the instigator combo from an enum, defaulting to None, and at run time
 * checks that the user holds the ledger manager's report security role. On Accept, HandleAccept
 * copies each lookup's id, the instigator and the date range into a new report, initialises it and
 * shows a preview.
 */
#pragma warning disable 1591

using System;
using System.Windows.Forms;

using Veldazo.Report;

namespace Veldazo
{
	public partial class GeneralLedgerTransactionReportEdit : BaseReportForm
	{
		private CommonService cService;

		public GeneralLedgerTransactionReportEdit()
		{
			InitializeComponent();
			cmbInstigator.InitialiseComboUsingEnum(typeof(enumGeneralLedgerJournalInstigatorSelector), enumGeneralLedgerJournalInstigatorSelector.None);

			// The service calls and the role check run only at run time, not when the designer
			// builds the form.
			if (!this.DesignMode)
			{
				GeneralLedgerService glService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
				GeneralLedgerManagerDR glManager = glService.GetGeneralLedgerManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(glManager.ReportSecurityRole);
			}						
		}

		private void GeneralLedgerTransactionReportEdit_Load(object sender, System.EventArgs e)
		{
			cService = ClientApplicationManager.Instance.Factory.GetCommonService();
		}

		#region Publics		

		public override bool HandleAccept()
		{	
			try
			{	
				this.Cursor = Cursors.WaitCursor;
				
				GeneralLedgerTransactionReport report = new GeneralLedgerTransactionReport();
				// Each lookup's IntValue starts at 0 in the designer, so any criterion left
				// unchosen reaches the report as 0.
				report.GeneralLedgerAccountOid = generalLedgerAccountLookUp1.IntValue;
				report.GeneralLedgerAccount2Oid = generalLedgerAccountLookUp2.IntValue;
				report.GeneralLedgerAccount3Oid = generalLedgerAccountLookUp3.IntValue;
				report.GeneralLedgerAccount4Oid = generalLedgerAccountLookUp4.IntValue;
				report.GeneralLedgerAccount5Oid = generalLedgerAccountLookUp5.IntValue;
				report.GeneralLedgerAccount6Oid = generalLedgerAccountLookUp6.IntValue;
				report.GeneralLedgerAccountStartCodeOid = generalLedgerAccountLookUp_Start.IntValue;
				report.GeneralLedgerAccountEndCodeOid = generalLedgerAccountLookUp_End.IntValue;
				report.CompanyOid = this.lkupCompany.IntValue;
				report.BranchOid = this.lkupBranch.IntValue;
				report.DepartmentOid = this.lkupDepartment.IntValue;
				report.CurrencyOid = this.lkupCurrency.IntValue;
				// SelectedValue comes from the enum list loaded in the constructor, so it unboxes
				// to that enum type.
				report.Instigator = (enumGeneralLedgerJournalInstigatorSelector)this.cmbInstigator.SelectedValue;
				report.StartDate = this.dateRangeEdit1.DateRange.ActualBeginDate;
				report.EndDate = this.dateRangeEdit1.DateRange.ActualEndDate;
				report.Init();
				report.ShowPreview();
			}			
			catch(Exception ex)
			{
				BaseForm.DisplayException(ex);
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// Returns false whether the preview succeeded or an exception was shown.
			return false;
		}		
		#endregion
	}
}
#pragma warning restore 1591
