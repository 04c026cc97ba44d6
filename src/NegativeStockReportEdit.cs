/*
 * Collects a report order and a branch, then builds and previews a negative stock report from
 * them. The constructor fills the order list and checks the user's report security role.
 * HandleAccept copies both choices into the report before calling Init and ShowPreview.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Negative Stock Report Edit Form
	/// </summary>
	public partial class NegativeStockReportEdit : BaseReportForm
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public NegativeStockReportEdit()
		{
			InitializeComponent();

            // Fills the order list from the report's order enum and selects Description as the
            // default.
            cmbOrder.InitialiseComboUsingEnum(typeof(Report.NegativeStockReport.enumReportOrder), Report.NegativeStockReport.enumReportOrder.Description);

            if (!this.DesignMode)
			{
                StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
                StockManagerDR stockManagerDR = service.GetStockManagerDR();
                ClientApplicationManager.Instance.CheckUserContainsSecurityRole(stockManagerDR.NegativeStockReportSecurityRole);

                lkupBranch.RestrictStaffReportingBranch = true;
				
			}
		}

		/// <summary>
		/// Handle Accept
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
	      		Cursor = Cursors.WaitCursor;

                Report.NegativeStockReport report = new Veldazo.Report.NegativeStockReport();

                // Both settings are assigned before Init and ShowPreview are called.
                report.ReportOrder = (Report.NegativeStockReport.enumReportOrder)cmbOrder.SelectedValue;
                report.BranchOid = lkupBranch.IntValue;

                report.Init();

                report.ShowPreview();
                
			}
			catch ( Exception exception )
			{
				StatusStripText = exception.Message;
			}
			finally
			{
				Cursor = Cursors.Default;
			}
			// Returns false both after a preview and after an error; any exception message is
			// shown in the status strip instead.
			return false;
		}

        /// <summary>
        /// Handle Cancel
        /// </summary>
		public override bool HandleCancel()
		{
			return true;
		}
	}

}
