/*
 * Collects a month end date and three switches, passes them to the invoice analysis by region
 * report and opens its preview.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Veldazo.Report;
namespace Veldazo
{
    public partial class InvoiceAnalysisByRegionReportEdit : Veldazo.BaseReportForm
    {
        public InvoiceAnalysisByRegionReportEdit()
        {
            InitializeComponent();
        }
		
		public override bool HandleAccept()
        {			
			try
			{
				this.Cursor = Cursors.WaitCursor;
				InvoiceAnalysisByRegionReport report = new InvoiceAnalysisByRegionReport();
                report.MonthEndDate = dateMonthEndForCurrentMonth.DateTimeValue;
                report.UseFinancialYear = switchEditUseFinanacialYear.Checked;
                report.SundryOnly = switchEdit_SundryOnly.Checked;
                report.ExcludeSundry = switchEdit_ExcludeSundry.Checked;
                // Init runs after every property is set and before the preview. An exception from
                // either is shown in the status strip, and the finally block restores the cursor
                // in both cases.
                report.Init();
				report.ShowPreview();
			}
			catch(Exception err)
			{
				 StatusStripText = err.Message;				
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
            return false;
        }

        public override bool HandleCancel() {return true;}
    }
}
