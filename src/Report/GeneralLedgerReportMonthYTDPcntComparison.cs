using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A general ledger report laid out _MtdYtdPcnt: the month and the financial year to date, each
	/// with its percentage of running total 1 (the sales, as a rule).
	/// </summary>
	public class GeneralLedgerReportMonthYTDPcntComparison : GeneralLedgerUserReport
	{
		protected override string[] Columns
		{
			get { return new string[] { "Month", "MonthPercent", "YearToDate", "YearToDatePercent" }; }
		}

		protected override string Title
		{
			get { return "Month and Year to Date Percentages"; }
		}

		protected override decimal[] Values(GeneralLedgerReportLineDR line)
		{
			return new decimal[] { this.Actual(line, this.MonthBegin, this.MonthEnd), 0, this.Actual(line, this.YearBegin, this.MonthEnd), 0 };
		}

		protected override void AfterLines(DataTable rows, decimal[][] totals)
		{
			foreach (DataRow row in rows.Rows)
			{
				if (row["Month"] == System.DBNull.Value)
				{
					continue;
				}
				row["MonthPercent"] = totals[1][0] == 0 ? 0m : decimal.Round((decimal)row["Month"] * 100 / totals[1][0], 1);
				row["YearToDatePercent"] = totals[1][2] == 0 ? 0m : decimal.Round((decimal)row["YearToDate"] * 100 / totals[1][2], 1);
			}
		}
	}
}
