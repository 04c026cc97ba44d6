/*
 * Builds a sales order's pick list from two queries. The first reads the order's code, client
 * order number, branch and customer name; it throws when the order does not exist. The second
 * lists the lines with a quantity to pick, using the order's branch to find each item's bin
 * location. GetPDF hands the prepared report to ReportText.GetBytes, so Init must run first.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The pick list of a sales order: each line still to supply or delivered today, with its stock,
	/// bin location and the quantity to pick.
	/// </summary>
	public class SalesOrderPickListReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int salesOrderOid)
		{
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataTable order = service.GetDataTableFromSql("SELECT SalesOrder.Code, SalesOrder.ClientOrderNo, SalesOrder.Branch, "
				+ "LTRIM(RTRIM(ISNULL(Entity.Description,'') + ' ' + ISNULL(Account.Description,''))) AS Customer FROM SalesOrder "
				+ "LEFT JOIN Account ON Account.Oid = SalesOrder.ReceivableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity WHERE SalesOrder.Oid = @p0", salesOrderOid);
			// No row means the order id matched nothing, and the later reads of Rows[0] would have
			// nothing to read, so it fails early with the id in the message.
			if (order.Rows.Count == 0)
			{
				throw new Exception("Sales order " + salesOrderOid + " not found");
			}
			// Each item's bin is the code of one bin location linked to its StockBranch row for
			// the order's branch, or null when it has none there. The quantity to pick is what is
			// delivered today plus what is not yet supplied.
			this.DataSource = service.GetDataTableFromSql("SELECT SalesOrderLine.SortOrder AS Line, Stock.Code AS StockCode, Stock.FullDescription AS Description, "
				+ "(SELECT TOP 1 BinLocation.Code FROM StockBranchBinLocation INNER JOIN BinLocation ON BinLocation.Oid = StockBranchBinLocation.BinLocation WHERE StockBranchBinLocation.StockBranch = StockBranch.Oid) AS Bin, "
				+ "SalesOrderLine.DeliveredToday + SalesOrderLine.NotYetSuppliedQuantity AS ToPick, SalesOrderLine.ClientNotes AS Notes "
				+ "FROM SalesOrderLine LEFT JOIN Stock ON Stock.Oid = SalesOrderLine.Stock "
				+ "LEFT JOIN StockBranch ON StockBranch.Stock = SalesOrderLine.Stock AND StockBranch.Branch = @p1 "
				+ "WHERE SalesOrderLine.SalesOrder = @p0 AND ISNULL(SalesOrderLine.DeliveredToday, 0) + ISNULL(SalesOrderLine.NotYetSuppliedQuantity, 0) <> 0 "
				+ "ORDER BY SalesOrderLine.SortOrder", salesOrderOid, HelperObject.ObjectToInt(order.Rows[0]["Branch"]));
			// The title is "Pick List", the order code and customer, plus " order" and the
			// client's order number when one is recorded.
			this.DisplayName = "Pick List " + order.Rows[0]["Code"] + " " + order.Rows[0]["Customer"]
				+ (string.IsNullOrEmpty(HelperObject.ObjectToString(order.Rows[0]["ClientOrderNo"])) ? "" : " order " + order.Rows[0]["ClientOrderNo"]);
		}

		public byte[] GetPDF()
		{
			// Returns whatever ReportText.GetBytes produces for this report, so Init has to be
			// called first to supply the data and title.
			return ReportText.GetBytes(this);
		}
	}
}
