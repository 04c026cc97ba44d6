/*
 * Builds a receivable overdue account report from the filter controls and shows it as a preview.
 * The constructor fills both combos from enums and, outside the designer, runs the user role check
 * and restricts the branch lookup. HandleAccept copies each control's value onto a new report,
 * calls Init and then ShowPreview.
 */
using System;
using System.Windows.Forms;
using Veldazo.Report;

namespace Veldazo
{
	public partial class ReceivableOverdueAccountReportEdit : BaseReportForm
	{
		public ReceivableOverdueAccountReportEdit()
		{
			InitializeComponent();
			// Both combos are filled from enum values, so HandleAccept can cast SelectedValue
			// straight back to the same enum; NoSelection is the starting choice.
			cmbOverdue.InitialiseComboUsingEnum(typeof(enumAccountOverdueSelection), enumAccountOverdueSelection.NoSelection);
            baseCombo_PaymentTermsSelection.InitialiseComboUsingEnum(typeof(enumReceivableAccountPaymentTermsSelection), enumReceivableAccountPaymentTermsSelection.NoSelection);
			// The service calls and the role check run only at runtime, not when the form is
			// opened in the designer.
			if (this.DesignMode == false)
			{
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableMangerDR = receivableService.GetReceivableManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableMangerDR.ReceivableOverdueAccountReportSecurityRole);
                // Limits the branch lookup to the staff member's reporting branches.
                lkupBranch.RestrictStaffReportingBranch = true;
			}
		}


        #region Handle Variations/Exceptions

		public override bool HandleAccept()
        {
			try
			{
				this.Cursor = Cursors.WaitCursor;

				Veldazo.Report.ReceivableOverdueAccountReport report = new ReceivableOverdueAccountReport();

				report.BranchOid = lkupBranch.IntValue;
                report.OverdueSelection = (enumAccountOverdueSelection)cmbOverdue.SelectedValue;
                report.receivableAccountTypeOid = accountTypeLookUp1.IntValue;
                report.SummaryOnly = swedtSummary.Checked;
                report.HasCreditLimit = switchEdit_HasCreditLimit.Checked;
                report.HasNoCreditLimit = switchEdit_HasNoCreditLimit.Checked;
                report.ExceedsCreditLimit = switchEdit_ExceedsCreditLimit.Checked;
				// The staff reporting branch table goes to the report along with the chosen
				// BranchOid.
				report.StaffReportingBranchDT = ClientApplicationManager.Instance.StaffReportingBranchDT;
                report.PaymentTermsSelection = (enumReceivableAccountPaymentTermsSelection)baseCombo_PaymentTermsSelection.SelectedValue;

                try
                {
                    ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    ReceivableManagerDR receivableMangerDR = new ReceivableManagerDR(receivableService.GetReceivableManagerDataSet().Tables[0].Rows[0]);
                }
                catch (Exception)
                {
                }


                // Init must run after all filter properties are set, since ShowPreview follows it
                // directly.
                report.Init();
				
				report.ShowPreview();
			}
			catch(Exception er)
			{
				// Any failure while building or previewing the report is shown in the status strip
				// rather than a dialog.
				this.StatusStripText = er.Message;
			}
            finally
            {
                this.Cursor = Cursors.Default;
            }
			
            // Returns false on every path, whether or not the preview was shown.
            return false;
        }


        public override bool HandleCancel()
        {
			// Always returns true.
			return true;
        }

		#endregion
	}
}
