/*
 * Lists the discount groups added between two dates. The query runs through the service passed in,
 * not the application's own, using Report.StockReportQuery.
 */
using System;

namespace Veldazo
{
	/// <summary>
	/// The discount groups the price file added between two dates.
	/// </summary>
	public class GarleRixDiscountGroupAdditionsReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(DateTime startDate, DateTime endDate, CommonService garleRixService)
		{
			this.DataSource = new Report.StockReportQuery()
				.And("GarleRixDiscountGroup.AddedDate >= {0}", startDate)
				.And("GarleRixDiscountGroup.AddedDate < {0}", endDate == DateTime.MinValue ? endDate : endDate.Date.AddDays(1))
				.Run("SELECT GarleRixDiscountGroup.AddedDate, GarleRixDiscountGroup.Code, GarleRixDiscountGroup.Description, GarleRixDiscountGroup.LowDiscountPercent,"
					+ " GarleRixDiscountGroup.HighDiscountPercent, GarleRixDiscountGroup.MeanDiscountPercent, GarleRixDiscountGroup.ModeDiscountPercent FROM GarleRixDiscountGroup",
					"ORDER BY GarleRixDiscountGroup.AddedDate, GarleRixDiscountGroup.Code", garleRixService);
			this.DisplayName = "GarleRix Discount Group Additions";
		}
	}
}
