/*
 * Sums each customer's excluding-tax invoice amounts for a month and for the year up to it, in one
 * grouped query. The query is filtered to the whole year, and the month figures are picked out
 * with CASE on the month's first day. Init chooses the grouping and order, and MonthAndYearSales
 * works out the dates and the SQL.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Each customer's invoiced sales and credits (excluding tax) for the month that ends on the
	/// chosen date and for the year to that date (the financial year from April when asked).
	/// </summary>
	public class InvoiceAnalysisByCustomerReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder { ByCustomerAccCode = 0, ByCustomerAccCodeAndInvoiceType = 1, ByMonthSales = 2 }

		public DateTime MonthEndDate { get; set; }
		public bool UseFinancialYear { get; set; }
		public enumReportOrder ReportOrder { get; set; }
		public bool SundryOnly { get; set; }
		public bool ExcludeSundry { get; set; }

		public void Init()
		{
			// ByCustomerAccCodeAndInvoiceType adds an InvoiceType column and repeats its CASE in
			// the GROUP BY. This splits each customer into sundry rows (no sales order) and sales
			// order rows.
			this.DataSource = MonthAndYearSales(this.MonthEndDate, this.UseFinancialYear, this.SundryOnly, this.ExcludeSundry,
				"A.Code AS AccountCode, E.Description AS EntityName" + (this.ReportOrder == enumReportOrder.ByCustomerAccCodeAndInvoiceType
					? ", CASE WHEN RI.SalesOrder IS NULL THEN 'Sundry' ELSE 'Sales Order' END AS InvoiceType" : ""),
				this.ReportOrder == enumReportOrder.ByCustomerAccCodeAndInvoiceType ? "A.Code, E.Description, CASE WHEN RI.SalesOrder IS NULL THEN 'Sundry' ELSE 'Sales Order' END" : "A.Code, E.Description",
				this.ReportOrder == enumReportOrder.ByMonthSales ? "MonthSales DESC" : "AccountCode");
			this.DisplayName = "Invoice Analysis by Customer";
		}

		/// <summary>
		/// The month's and the year's invoiced amounts grouped as asked.
		/// </summary>
		internal static DataTable MonthAndYearSales(DateTime monthEndDate, bool useFinancialYear, bool sundryOnly, bool excludeSundry,
			string groupColumns, string groupBy, string orderBy)
		{
			DateTime monthEnd = monthEndDate == DateTime.MinValue ? DateTime.Today : monthEndDate.Date;
			DateTime monthStart = new DateTime(monthEnd.Year, monthEnd.Month, 1);
			int startMonth = useFinancialYear ? 4 : 1;
			// A month end of 15 February gives a month start of 1 February and a year start of 1
			// January that year. With the financial year it gives 1 April of the year before,
			// since February comes before April.
			DateTime yearStart = new DateTime(monthEnd.Month >= startMonth ? monthEnd.Year : monthEnd.Year - 1, startMonth, 1);
			ReceivableReportQuery query = new ReceivableReportQuery();
			// The month start is registered as a query value before the filters, and its
			// placeholder is written into the CASE expressions below.
			string pMonthStart = query.Value(monthStart);
			query.Between("RI.InvoiceDate", yearStart, monthEnd)
				.AndIf(sundryOnly, "RI.SalesOrder IS NULL")
				.AndIf(excludeSundry, "RI.SalesOrder IS NOT NULL");
			// Within the month, non-negative amounts count as sales and negative ones as credits,
			// and MonthNet is their sum. YearNet takes every filtered invoice.
			return query.Run("SELECT " + groupColumns + ", " +
				"SUM(CASE WHEN RI.InvoiceDate >= " + pMonthStart + " AND RI.ExcludingTaxAmount >= 0 THEN RI.ExcludingTaxAmount ELSE 0 END) AS MonthSales, " +
				"SUM(CASE WHEN RI.InvoiceDate >= " + pMonthStart + " AND RI.ExcludingTaxAmount < 0 THEN RI.ExcludingTaxAmount ELSE 0 END) AS MonthCredits, " +
				"SUM(CASE WHEN RI.InvoiceDate >= " + pMonthStart + " THEN RI.ExcludingTaxAmount ELSE 0 END) AS MonthNet, " +
				"SUM(RI.ExcludingTaxAmount) AS YearNet " +
				"FROM ReceivableInvoice RI INNER JOIN Account A ON A.Oid = RI.ReceivableAccount " +
				"LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity LEFT OUTER JOIN Region R ON R.Oid = A.Region",
				"GROUP BY " + groupBy + " ORDER BY " + orderBy);
		}
	}
}
