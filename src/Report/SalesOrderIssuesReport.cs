/*
 * Collects the sales orders needing attention as one UNION ALL query of four parts. The parts
 * cover orders held from invoicing, orders on appro, margins not approved, and packing slips
 * dispatched in a date range without an invoice. One SELECT template is filled four times with a
 * label, a detail text, an optional extra join and that part's own condition. All parts share the
 * branch, staff, customer and cash-sale filters. The positional parameters @p0 to @p10 are passed
 * in matching order to GetDataTableFromSql.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The sales orders that need attention: held from invoicing or out on appro for longer than the
	/// days to ignore, waiting for their margin to be approved, or with packing slips of the date
	/// range not yet invoiced; for a branch, staff member and customer (or cash sale accounts only)
	/// when chosen.
	/// </summary>
	public class SalesOrderIssuesReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int BranchOid;
		public int StaffOid;
		public int ReceivableAccountOid;
		public int IgnoreOnHoldDays;
		public int IgnoreApproDays;
		public DateTime PackingSlipStartDate;
		public DateTime PackingSlipEndDate;
		public bool CashSalesAccountsOnly;

		public void Init()
		{
			// The placeholders are {0} the issue label, {1} the detail text, {2} an extra join and
			// {3} the part's condition. A zero in @p0, @p1 or @p2 switches that filter off, and
			// @p3 = 1 keeps only cash-sale accounts.
			string select = "SELECT {0} AS Issue, SalesOrder.Code AS SalesOrder, LTRIM(RTRIM(ISNULL(Entity.Description,'') + ' ' + ISNULL(Account.Description,''))) AS Customer, "
				+ "Branch.Code AS Branch, Staff.Code AS Staff, SalesOrder.EnteredDateTime, {1} AS Details "
				+ "FROM SalesOrder INNER JOIN Account ON Account.Oid = SalesOrder.ReceivableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity "
				+ "LEFT JOIN ReceivableAccount ON ReceivableAccount.Oid = SalesOrder.ReceivableAccount "
				+ "LEFT JOIN Branch ON Branch.Oid = SalesOrder.Branch LEFT JOIN Staff ON Staff.Oid = SalesOrder.EnteredByStaff {2} "
				+ "WHERE (@p0 = 0 OR SalesOrder.Branch = @p0) AND (@p1 = 0 OR SalesOrder.EnteredByStaff = @p1) AND (@p2 = 0 OR SalesOrder.ReceivableAccount = @p2) "
				+ "AND (@p3 = 0 OR ReceivableAccount.CashSaleAccount = 1) AND {3}";
			// Only the packing-slip part fills {2}, joining each of the order's packing slips. One
			// order can therefore give several "Not invoiced" rows, one per slip.
			string sql = string.Format(select, "'On hold'", "'Held from invoicing'", "", "SalesOrder.InvoiceCreateTime = @p4 AND SalesOrder.EnteredDateTime < @p5")
				+ " UNION ALL " + string.Format(select, "'On appro'", "'Goods out on appro'", "", "SalesOrder.Status = @p6 AND SalesOrder.EnteredDateTime < @p7")
				+ " UNION ALL " + string.Format(select, "'Margin'", "'Margin not approved'", "", "SalesOrder.MarginStatus = @p8")
				+ " UNION ALL " + string.Format(select, "'Not invoiced'", "'Packing slip ' + CAST(PackingSlip.PackingSlipNo AS varchar(10)) + ' not invoiced'",
					"INNER JOIN PackingSlip ON PackingSlip.SalesOrder = SalesOrder.Oid",
					"PackingSlip.ReceivableInvoice IS NULL AND PackingSlip.DispatchedDateTime >= @p9 AND PackingSlip.DispatchedDateTime < @p10")
				+ " ORDER BY Issue, SalesOrder";
			// The end date is made inclusive: one day is added and the query uses "<". With no end
			// date set, a far-future date lets every later slip through.
			DateTime end = this.PackingSlipEndDate == DateTime.MinValue ? new DateTime(9999, 12, 31) : this.PackingSlipEndDate.Date.AddDays(1);
			// The arguments must follow @p0 to @p10 in order. For example, with IgnoreOnHoldDays
			// 7, @p5 is today minus seven days, so only orders entered before then count as on
			// hold. A missing start date becomes the start of 1900.
			this.DataSource = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql,
				this.BranchOid, this.StaffOid, this.ReceivableAccountOid, this.CashSalesAccountsOnly ? 1 : 0,
				(int)enumReceivableAccountInvoiceCreateTime.HoldInvoice, DateTime.Today.AddDays(-this.IgnoreOnHoldDays),
				(int)enumSalesOrderStatus.OnAppro, DateTime.Today.AddDays(-this.IgnoreApproDays),
				(int)enumSalesOrderMarginStatus.NotApproved, this.PackingSlipStartDate == DateTime.MinValue ? new DateTime(1900, 1, 1) : this.PackingSlipStartDate, end);
			this.DisplayName = "Sales Order Issues";
		}
	}
}
