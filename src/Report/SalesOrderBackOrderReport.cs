using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The sales order lines still to supply (back orders) of the orders not completed: customer,
	/// order, stock, what was ordered and supplied, what is still owed and its value; by customer,
	/// sales order or stock as chosen, for a branch, staff member and customer when chosen.
	/// </summary>
	public class SalesOrderBackOrderReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			ByCustomer = 0,
			BySalesOrder = 1,
			ByStock = 2
		}

		public enumReportOrder ReportOrder;
		public int BranchOid;
		public int StaffOid;
		public int ReceivableAccount;

		public void Init()
		{
			string sql = "SELECT LTRIM(RTRIM(ISNULL(Entity.Description,'') + ' ' + ISNULL(Account.Description,''))) AS Customer, SalesOrder.Code AS SalesOrder, "
				+ "SalesOrder.ClientOrderNo, SalesOrder.EnteredDateTime, Branch.Code AS Branch, Staff.Code AS Staff, Stock.Code AS StockCode, Stock.FullDescription AS StockDescription, "
				+ "SalesOrderLine.Quantity AS Ordered, SalesOrderLine.SuppliedQuantity AS Supplied, SalesOrderLine.NotYetSuppliedQuantity AS BackOrder, "
				+ "ROUND(SalesOrderLine.NotYetSuppliedQuantity * SalesOrderLine.Price * (1 - ISNULL(SalesOrderLine.DiscountPercent, 0) / 100.0), 2) AS BackOrderValue "
				+ "FROM SalesOrderLine INNER JOIN SalesOrder ON SalesOrder.Oid = SalesOrderLine.SalesOrder "
				+ "INNER JOIN Account ON Account.Oid = SalesOrder.ReceivableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity "
				+ "LEFT JOIN Branch ON Branch.Oid = SalesOrder.Branch LEFT JOIN Staff ON Staff.Oid = SalesOrder.EnteredByStaff "
				+ "LEFT JOIN Stock ON Stock.Oid = SalesOrderLine.Stock "
				+ "WHERE SalesOrderLine.NotYetSuppliedQuantity > 0 AND ISNULL(SalesOrder.Status, 0) <> @p0 "
				+ "AND (@p1 = 0 OR SalesOrder.Branch = @p1) AND (@p2 = 0 OR SalesOrder.EnteredByStaff = @p2) AND (@p3 = 0 OR SalesOrder.ReceivableAccount = @p3) ";
			switch (this.ReportOrder)
			{
				case enumReportOrder.BySalesOrder:
					sql += "ORDER BY SalesOrder.Code, Stock.Code";
					break;
				case enumReportOrder.ByStock:
					sql += "ORDER BY Stock.Code, SalesOrder.Code";
					break;
				default:
					sql += "ORDER BY Customer, SalesOrder.Code, Stock.Code";
					break;
			}
			this.DataSource = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql,
				(int)enumSalesOrderStatus.Completed, this.BranchOid, this.StaffOid, this.ReceivableAccount);
			this.DisplayName = "Sales Order, Back Order Summary " + HelperString.ExplodePascalCaseString(this.ReportOrder.ToString());
		}
	}
}
