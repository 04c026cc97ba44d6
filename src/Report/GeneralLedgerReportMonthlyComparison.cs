namespace Veldazo.Report
{
	/// <summary>
	/// A general ledger report laid out _Monthly123: the month and the two months before it.
	/// </summary>
	public class GeneralLedgerReportMonthlyComparison : GeneralLedgerUserReport
	{
		protected override string[] Columns
		{
			get { return new string[] { "Month", "PreviousMonth", "MonthBeforePrevious" }; }
		}

		protected override string Title
		{
			get { return "Monthly Comparison"; }
		}

		protected override decimal[] Values(GeneralLedgerReportLineDR line)
		{
			return new decimal[] {
				this.Actual(line, this.MonthBegin, this.MonthEnd),
				this.Actual(line, this.MonthBegin.AddMonths(-1), this.MonthBegin.AddDays(-1)),
				this.Actual(line, this.MonthBegin.AddMonths(-2), this.MonthBegin.AddMonths(-1).AddDays(-1)) };
		}
	}
}
