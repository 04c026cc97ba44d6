/*
 * Copies the chosen criteria from combos, lookups, a date and switches into a
 * ReceivableActivityReport, then initialises it with a progress callback and shows its preview.
 * The constructor fills the combos from enums, checks the user against a role taken from the
 * receivable manager record, and limits the branch lookup to staff reporting branches. Accept
 * returns false so the form stays open for another run, while cancel returns true to close it.
 */
namespace Veldazo
{
	using System;
	using System.Windows.Forms;
	using System.Diagnostics;
	using System.Data.Common;
    using Veldazo.Report;
    using DevExpress.XtraReports.UI;

    /// <summary>
    /// Collects the selection criteria for the Receivable Activity Report
    /// and displays a preview of the report.
    /// </summary>
    public partial class ReceivableActivityReportEdit : BaseReportForm
    {

        public ReceivableActivityReportEdit()
        {
            InitializeComponent();
            // Skipped when DesignMode is true, so combo setup and the service calls are left out
            // in that case.
            if(!DesignMode)
            {
                cmbReportOrder_ReportOrder.InitialiseComboUsingEnum(typeof(ReceivableActivityReport.enumReportOrder), ReceivableActivityReport.enumReportOrder.NoReportOrder);
                cmbReportOrder_ReportOrder2.InitialiseComboUsingEnum(typeof(ReceivableActivityReport.enumReportOrder2), ReceivableActivityReport.enumReportOrder2.NoReportOrder);
                
                baseCombo_AccountActivitySelection.InitialiseComboUsingEnum(typeof(enumAccountActivitySelection), enumAccountActivitySelection.Undefined);
                
                //Check that the current user has rights to access this report.
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();
                // The role to check comes from the receivable manager record, not from a constant
                // on this form.
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ReceivableActivityReportSecurityRole);

                lkupBranch.RestrictStaffReportingBranch = true;
            }
        }

        #region BaseForm Methods

        /// <summary>
        /// Any failure while building or previewing the report is shown in the status strip, and
        /// false is always returned.
        /// </summary>
        public override bool HandleAccept()
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                Veldazo.Report.ReceivableActivityReport report = new Veldazo.Report.ReceivableActivityReport();
                report.OpenedDate = dateEdit_OpenedDate.DateTimeValue;
                // Unboxing requires SelectedValue to hold that exact enum type; anything else
                // throws and is caught below.
                report.ReportOrder = (ReceivableActivityReport.enumReportOrder)cmbReportOrder_ReportOrder.SelectedValue;
                report.ReportOrder2 = (ReceivableActivityReport.enumReportOrder2)cmbReportOrder_ReportOrder2.SelectedValue;
                report.BranchOid = lkupBranch.IntValue;
                report.EntityStaffOid = staffLookup_Entity.IntValue;
                report.AccountStaffOid = staffLookup_Account.IntValue;
                report.Active = switchEdit_Active.Checked;
                report.HasBalance = switchEdit_Balance.Checked;
                report.ShowLast4Months = switchEdit_Display4Month.Checked;
                report.StaffReportingBranchDT = ClientApplicationManager.Instance.StaffReportingBranchDT;
                report.AccountActivitySelection = (enumAccountActivitySelection)baseCombo_AccountActivitySelection.SelectedValue;
                report.IndustryOid = lkupIndustry.IntValue;
                report.ChannelOid = lkupChannel.IntValue;
                report.TradingChainOid = lkupTradingChain.IntValue;
                // Init runs before ShowPreview, and DisplayProgress receives its progress updates.
                report.Init(new ProgressDelegate(DisplayProgress));
                report.ShowPreview();
            }
            catch(Exception exception)
            {
                StatusStripText = exception.Message;
            }
            finally
            {
                // Runs in finally so the wait cursor is cleared even when the report fails.
                Cursor = System.Windows.Forms.Cursors.Default;
            }
            return false;
        }

        public override bool HandleCancel()
        {
            //Close the tab
            return true;
        }

        #endregion BaseForm Methods
    }    
}
