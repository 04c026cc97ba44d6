namespace Veldazo.Report
{
	/// <summary>
	/// A general ledger report laid out _MonthlyYtd: the financial year to date against last year's
	/// and the change.
	/// </summary>
	public class GeneralLedgerReportYTDComparison : GeneralLedgerUserReport
	{
		protected override string[] Columns
		{
			get { return new string[] { "YearToDate", "LastYearToDate", "Change" }; }
		}

		protected override string Title
		{
			get { return "Year to Date Comparison"; }
		}

		protected override decimal[] Values(GeneralLedgerReportLineDR line)
		{
			decimal thisYear = this.Actual(line, this.YearBegin, this.MonthEnd);
			decimal lastYear = this.Actual(line, this.YearBegin.AddYears(-1), GeneralLedgerService.MonthEnd(this.MonthEnd.AddYears(-1)));
			return new decimal[] { thisYear, lastYear, thisYear - lastYear };
		}
	}
}
