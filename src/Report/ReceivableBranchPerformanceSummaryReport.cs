/*
 * Reports sales, cost and account balances for each branch. The shared Performance method builds
 * one row per branch or per company. Every amount is a subquery correlated to that outer row. Init
 * asks for the branch level.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Each branch's invoiced sales, cost and margin for the month that ends on the chosen date and
	/// the year to it, with its accounts' balance and overdue amount.
	/// </summary>
	public class ReceivableBranchPerformanceSummaryReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int BranchOid { get; set; }
		public DateTime MonthEndDate { get; set; }

		public void Init()
		{
			this.DataSource = Performance(this.MonthEndDate, "B", this.BranchOid);
			this.DisplayName = "Branch Performance Summary";
		}

		/// <summary>
		/// The month's and year's sales of each branch ("B") or company ("C").
		/// </summary>
		internal static DataTable Performance(DateTime monthEndDate, string level, int oid)
		{
			// No date means the month is the current one, up to today.
			DateTime monthEnd = monthEndDate == DateTime.MinValue ? DateTime.Today : monthEndDate.Date;
			DateTime monthStart = new DateTime(monthEnd.Year, monthEnd.Month, 1);
			ReceivableReportQuery query = new ReceivableReportQuery();
			string pStart = query.Value(monthStart);
			// Going back 11 months from the month start gives twelve calendar months, including
			// the current one. For example, a month end in March gives a year from the start of
			// the previous April.
			string pYear = query.Value(monthStart.AddMonths(-11));
			// The day after the month end, used with a strict less-than, keeps every invoice dated
			// on the last day.
			string pEnd = query.Value(monthEnd.AddDays(1));
			// Any level other than "B" is treated as the company level. The key ties both the
			// sales and the accounts subqueries to the outer Branch or Company row.
			string key = level == "B" ? "B.Oid" : "C.Oid";
			string sales = "FROM ReceivableInvoiceLine RIL INNER JOIN ReceivableInvoice RI ON RI.Oid = RIL.ReceivableInvoice " +
				"INNER JOIN Branch IB ON IB.Oid = RI.Branch WHERE " + (level == "B" ? "IB.Oid" : "IB.Company") + " = " + key + " AND RI.InvoiceDate < " + pEnd;
			string accounts = "FROM ReceivableAccount RA INNER JOIN Account A ON A.Oid = RA.Oid INNER JOIN Branch AB ON AB.Oid = A.Branch WHERE "
				+ (level == "B" ? "AB.Oid" : "AB.Company") + " = " + key;
			// Overdue sums Month2 to Month6, leaving out Month1 and the current month.
			query.And(key + " = {0}", oid);
			return query.Run("SELECT " + (level == "B" ? "B.Code AS BranchCode, B.Description AS BranchDescription, " : "") + "C.Code AS CompanyCode, C.Description AS CompanyDescription, " +
				"(SELECT ISNULL(SUM(RIL.ExcludingTaxAmount), 0) " + sales + " AND RI.InvoiceDate >= " + pStart + ") AS MonthSales, " +
				"(SELECT ISNULL(SUM(RIL.Quantity * RIL.Cost), 0) " + sales + " AND RI.InvoiceDate >= " + pStart + ") AS MonthCost, " +
				"(SELECT ISNULL(SUM(RIL.ExcludingTaxAmount), 0) " + sales + " AND RI.InvoiceDate >= " + pYear + ") AS YearSales, " +
				"(SELECT ISNULL(SUM(RIL.Quantity * RIL.Cost), 0) " + sales + " AND RI.InvoiceDate >= " + pYear + ") AS YearCost, " +
				"(SELECT ISNULL(SUM(A.Balance), 0) " + accounts + ") AS Balance, " +
				"(SELECT ISNULL(SUM(A.Month2 + A.Month3 + A.Month4 + A.Month5 + A.Month6), 0) " + accounts + ") AS Overdue " +
				(level == "B" ? "FROM Branch B LEFT OUTER JOIN Company C ON C.Oid = B.Company" : "FROM Company C"),
				"ORDER BY " + (level == "B" ? "B.Code" : "C.Code"));
		}
	}
}
