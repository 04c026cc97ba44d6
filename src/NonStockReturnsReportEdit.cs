/*
 * Collects filter settings for the non-stock returns report and opens a preview of it. The
 * constructor builds the controls and fills the report-order combo from the report's own enum.
 * Outside the designer, it then runs a security-role check for the payable report role. Accept
 * copies every control's value onto a new report, initialises it and shows the preview, leaving
 * the form open. Cancel simply allows the form to close.
 */
namespace Veldazo
{
    using System;
    using System.Windows.Forms;
    using DevExpress.XtraReports.UI;


    public partial class NonStockReturnsReportEdit : BaseReportForm
    {
        //--------------------------------------------------------//
        #region Constructors


        public NonStockReturnsReportEdit()
        {
            InitializeComponent();

            // The combo is filled from the report's order enum, which is what makes the cast in
            // HandleAccept valid; the second argument is the order selected at the start.
            cmbReportOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.NonStockReturnsReport.enumReportOrder), Veldazo.Report.NonStockReturnsReport.enumReportOrder.NotReturnedToSupplierViaLinkedPurchaseOrderLine);

            // Everything below needs the running application's services, so it is skipped in the
            // designer, while the combo is still filled there.
            if (DesignMode) return;

            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
            // The role checked is the report security role held by the payable manager, not a role
            // fixed in this form.
            ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDR.ReportSecurityRole);
        }

        #endregion Constructors
        //--------------------------------------------------------//

        //--------------------------------------------------------//
        #region AbstractReportForm Overrides

        public override bool HandleAccept()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                Veldazo.Report.NonStockReturnsReport report = new Veldazo.Report.NonStockReturnsReport();
                report.ReportOrder = (Veldazo.Report.NonStockReturnsReport.enumReportOrder)cmbReportOrder.SelectedValue;
                report.ReceivableAccountOid = lkupReceivableAccount.IntValue;
                report.BranchOid = lkupBranch.IntValue;
                // The dates come from the ActualBeginDate and ActualEndDate of the range control,
                // not from its raw inputs.
                report.PackingSlipStartDate = edtPackingSlipDateRange.DateRange.ActualBeginDate;
                report.PackingSlipEndDate = edtPackingSlipDateRange.DateRange.ActualEndDate;
                report.PackingSlipStaffOid = staffLookup_PackingSlipStaff.IntValue;
		report.NotReturnedToSupplierViaExactlyMatchingDescription = switchEdit_NotReturnedToSupplierViaExactlyMatchingDescription.Checked;
                report.NotReturnedToSupplierViaLinkedPurchaseOrderLine = switchEdit_NotReturnedToSuppplierViaLinkedPurchaseOrderLine.Checked;
                report.IgnoreFreight = switchEdit_IgnoreFreight.Checked;
                // The designer sets this box to CharacterCasing.Upper, so the keywords arrive in
                // upper case.
                report.Keywords = upperCaseEdit_Keywords.Text;

                // Init runs after all the filter properties are set and before the preview is
                // shown.
                report.Init();
                report.ShowPreview();
            }
            catch (Exception ex)
            {
                // A failure is shown in the status strip rather than thrown, and the form stays
                // open.
                StatusStripText = ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // Returns false on success and on failure alike, so accepting never closes the form
            // and the user can run the report again.
            return false;
        }

        /// <summary>
        /// Returns true so the form may close; the catch would report an exception's message and
        /// return false instead.
        /// </summary>
        public override bool HandleCancel()
        {
            bool returnBool = false;
            try
            {
                returnBool = true;
            }
            catch (Exception ex)
            {
                returnBool = false;
                StatusStripText = ex.Message;
            }
            return returnBool;
        }

        #endregion AbstractReportForm Overrides
        //--------------------------------------------------------//


        
    }//end of class NonStockReturnsReportEdit
}//end of namespace
