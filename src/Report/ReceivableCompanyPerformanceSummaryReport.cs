using System;

namespace Veldazo.Report
{
	/// <summary>
	/// Each company's invoiced sales, cost and margin for the month that ends on the chosen date and
	/// the year to it, with its accounts' balance and overdue amount.
	/// </summary>
	public class ReceivableCompanyPerformanceSummaryReport : DevExpress.XtraReports.UI.XtraReport
	{
		public DateTime MonthEndDate { get; set; }

		public void Init()
		{
			this.DataSource = ReceivableBranchPerformanceSummaryReport.Performance(this.MonthEndDate, "C", 0);
			this.DisplayName = "Company Performance Summary";
		}
	}
}
