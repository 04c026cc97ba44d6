/*
 * Gathers the report options (month-end date, financial-year switch, report order and two sundry
 * switches), copies them onto a new invoice analysis by customer report and opens its preview.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
    public partial class InvoiceAnalysisByCustomerReportEdit : BaseReportForm
    {
        public InvoiceAnalysisByCustomerReportEdit()
        {
            InitializeComponent();
            // Fills the order list from the report's own enumReportOrder, defaulting to
            // ByCustomerAccCodeAndInvoiceType, which keeps the cast in HandleAccept valid.
            baseComboReportOrder.InitialiseComboUsingEnum(typeof(Veldazo.Report.InvoiceAnalysisByCustomerReport.enumReportOrder),
                Veldazo.Report.InvoiceAnalysisByCustomerReport.enumReportOrder.ByCustomerAccCodeAndInvoiceType);
        }

        public override bool HandleAccept()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Veldazo.Report.InvoiceAnalysisByCustomerReport rep = new Veldazo.Report.InvoiceAnalysisByCustomerReport();
                rep.MonthEndDate = this.dateMonthEndForCurrentMonth.DateTimeValue;
                rep.UseFinancialYear = this.switchEditUseFinanacialYear.Checked;
                rep.ReportOrder = (Veldazo.Report.InvoiceAnalysisByCustomerReport.enumReportOrder)this.baseComboReportOrder.SelectedValue;
                rep.SundryOnly = switchEdit_SundryOnly.Checked;
                rep.ExcludeSundry = switchEdit_ExcludeSundry.Checked;
                // Init runs only after every option has been set, and ShowPreview follows it.
                rep.Init();
                rep.ShowPreview();
                
            }
            catch (Exception ex)
            {
                // A failure shows in the status strip, and the finally block still restores the
                // cursor.
                StatusStripText = ex.Message;
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            // Returns false whether the preview opened or an error was caught.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }
    }
}
