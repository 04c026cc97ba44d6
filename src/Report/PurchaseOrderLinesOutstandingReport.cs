using System;

namespace Veldazo.Report
{
	/// <summary>
	/// The outstanding purchase order lines of orders placed in a date range.
	/// </summary>
	public class PurchaseOrderLinesOutstandingReport : PurchaseOrderOutstandingReport
	{
		public DateTime StartDate;
		public DateTime EndDate;

		public override void Init()
		{
			PayableReportQuery query = this.NewQuery();
			query.AddDateRange("PurchaseOrder.OrderDate", this.StartDate, this.EndDate);
			this.DataSource = query.Run(this.Select(""), this.OrderBy());
			this.DisplayName = "Purchase Order Lines Outstanding";
		}
	}
}
