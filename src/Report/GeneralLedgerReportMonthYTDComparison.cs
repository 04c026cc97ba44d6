namespace Veldazo.Report
{
	/// <summary>
	/// A general ledger report laid out _MtdYtd: the month and the financial year to date, each
	/// against the same period last year.
	/// </summary>
	public class GeneralLedgerReportMonthYTDComparison : GeneralLedgerUserReport
	{
		protected override string[] Columns
		{
			get { return new string[] { "Month", "LastYearMonth", "YearToDate", "LastYearToDate" }; }
		}

		protected override string Title
		{
			get { return "Month and Year to Date Comparison"; }
		}

		protected override decimal[] Values(GeneralLedgerReportLineDR line)
		{
			return new decimal[] {
				this.Actual(line, this.MonthBegin, this.MonthEnd),
				this.Actual(line, this.MonthBegin.AddYears(-1), GeneralLedgerService.MonthEnd(this.MonthEnd.AddYears(-1))),
				this.Actual(line, this.YearBegin, this.MonthEnd),
				this.Actual(line, this.YearBegin.AddYears(-1), GeneralLedgerService.MonthEnd(this.MonthEnd.AddYears(-1))) };
		}
	}
}
