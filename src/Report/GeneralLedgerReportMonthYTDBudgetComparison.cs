namespace Veldazo.Report
{
	/// <summary>
	/// A general ledger report laid out _Monthly1YTD2: the month and the financial year to date,
	/// each against its budget.
	/// </summary>
	public class GeneralLedgerReportMonthYTDBudgetComparison : GeneralLedgerUserReport
	{
		protected override string[] Columns
		{
			get { return new string[] { "Month", "MonthBudget", "YearToDate", "YearToDateBudget" }; }
		}

		protected override string Title
		{
			get { return "Month and Year to Date Budget Comparison"; }
		}

		protected override decimal[] Values(GeneralLedgerReportLineDR line)
		{
			return new decimal[] { this.Actual(line, this.MonthBegin, this.MonthEnd), this.Budget(line, this.MonthEnd, this.MonthEnd),
				this.Actual(line, this.YearBegin, this.MonthEnd), this.Budget(line, this.YearBegin, this.MonthEnd) };
		}
	}
}
