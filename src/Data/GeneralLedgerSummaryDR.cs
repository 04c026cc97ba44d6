using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The totals of one general ledger account for one company, branch, department and currency
	/// at a month end, worked out from the journal lines (no table of its own); BranchDR is the
	/// branch's record.
	/// </summary>
	public class GeneralLedgerSummaryDR : VeldazoDR
	{
		public BranchDR BranchDR;

		public GeneralLedgerSummaryDR(DataRow row) : base(row)
		{
		}

		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } }
		public int Company { get { return this.GetInt("Company"); } }
		public int Branch { get { return this.GetInt("Branch"); } }
		public int Department { get { return this.GetInt("Department"); } }
		public int Currency { get { return this.GetInt("Currency"); } }
		public DateTime MonthEndDate { get { return this.GetDateTime("MonthEndDate"); } }
		public decimal ThisYearMonthActual { get { return this.GetDecimal("ThisYearMonthActual"); } }
		public decimal ThisYearToDateActual { get { return this.GetDecimal("ThisYearToDateActual"); } }
		public decimal LastYearMonthActual { get { return this.GetDecimal("LastYearMonthActual"); } }
		public decimal LastYearToDateActual { get { return this.GetDecimal("LastYearToDateActual"); } }
		public decimal ThisYearMonthBudget { get { return this.GetDecimal("ThisYearMonthBudget"); } }
		public decimal ThisYearToDateBudget { get { return this.GetDecimal("ThisYearToDateBudget"); } }
		public decimal ClosingBalance { get { return this.GetDecimal("ClosingBalance"); } }
	}
}
