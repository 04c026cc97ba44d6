/*
 * Collects a receivable account from a lookup and opens a preview of ReceivableStockReport for it.
 * The constructor first checks that the user holds the role named by the receivable manager record
 * for this report. Accept always returns false and Cancel always returns true.
 */
using Veldazo.Report;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Summary description for ReceivableStockReportEdit.
    /// </summary>
    public partial class ReceivableStockReportEdit : BaseReportForm
    {
        public ReceivableStockReportEdit()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Skipped at design time, so the designer can build the form without calling the
            // receivable service.
            if (!this.DesignMode)
            {
                ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
                ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();

                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(receivableManagerDR.ReceivableStockReportSecurityRole);
            }
        }

        public override bool HandleAccept()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                Veldazo.Report.ReceivableStockReport report = new ReceivableStockReport();
                // The designer sets IntValue to 0, so an untouched lookup passes 0 to the report
                // as it is.
                report.ReceivableAccountOid = this.lkupReceivableAccount.IntValue;
                report.Init();

                report.ShowPreview();
            }
            catch (Exception e)
            {
                // A failure while building or previewing the report goes to the status strip
                // instead of propagating, and the finally block restores the cursor either way.
                this.StatusStripText = e.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }

    }
}
