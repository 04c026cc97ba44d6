using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The month totals of the receivable accounts for the month that ends on the chosen date:
	/// opening balance, invoices, credits, journals, cash and closing balance.
	/// </summary>
	public class ReceivableCompanyMonthSummaryReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder { Ascending = 0, Descending = 1 }

		public void Init(DateTime reportDate, enumReportOrder reportOrder, int branchOid, DataTable staffReportingBranchDT)
		{
			this.DataSource = new ReceivableReportQuery()
				.And("AM.GLMonthEndDate = {0}", reportDate == DateTime.MinValue ? reportDate : reportDate.Date)
				.And("A.Branch = {0}", branchOid)
				.InBranches("A.Branch", staffReportingBranchDT)
				.Run("SELECT B.Code AS BranchCode, A.Code AS AccountCode, E.Description AS EntityName, AM.OpeningBalance, " +
					"AM.ChangeAnalysis1 AS Invoices, AM.ChangeAnalysis2 AS Credits, AM.ChangeAnalysis3 AS Journals, AM.ChangeAnalysis4 AS Cash, AM.ClosingBalance " +
					"FROM AccountMonth AM INNER JOIN ReceivableAccount RA ON RA.Oid = AM.Account INNER JOIN Account A ON A.Oid = RA.Oid " +
					"LEFT OUTER JOIN Entity E ON E.Oid = A.MainEntity LEFT OUTER JOIN Branch B ON B.Oid = A.Branch",
					"ORDER BY B.Code, A.Code" + (reportOrder == enumReportOrder.Descending ? " DESC" : ""));
			this.DisplayName = "Receivable Month Summary " + reportDate.ToString("dd-MMM-yyyy");
		}
	}
}
