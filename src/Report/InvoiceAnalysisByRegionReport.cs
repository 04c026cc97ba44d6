using System;

namespace Veldazo.Report
{
	/// <summary>
	/// Each region's invoiced sales and credits (excluding tax) for the month that ends on the
	/// chosen date and for the year to that date.
	/// </summary>
	public class InvoiceAnalysisByRegionReport : DevExpress.XtraReports.UI.XtraReport
	{
		public DateTime MonthEndDate { get; set; }
		public bool UseFinancialYear { get; set; }
		public bool SundryOnly { get; set; }
		public bool ExcludeSundry { get; set; }

		public void Init()
		{
			this.DataSource = InvoiceAnalysisByCustomerReport.MonthAndYearSales(this.MonthEndDate, this.UseFinancialYear, this.SundryOnly, this.ExcludeSundry,
				"R.Code AS RegionCode, R.Description AS RegionDescription", "R.Code, R.Description", "RegionCode");
			this.DisplayName = "Invoice Analysis by Region";
		}
	}
}
