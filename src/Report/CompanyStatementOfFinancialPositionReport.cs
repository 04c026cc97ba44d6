using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The statement of financial position of a company (every company when none is chosen) at the
	/// month end: assets, liabilities and equity with their totals; the profit not yet closed into
	/// the year ending accounts shows as current earnings within equity, so that net assets equal
	/// liabilities and equity is the last line (nil when the ledger balances).
	/// </summary>
	public class CompanyStatementOfFinancialPositionReport : GeneralLedgerBalanceReport
	{
		public void Init()
		{
			this.Branch = null;
			this.GroupAndSubTotalBranches = false;
			this.IncludeZeroBalanceAccounts = false;
			this.AddActual("Balance", DateTime.MinValue, this.MonthEnd, true);
			DataTable accounts = this.LoadAccounts();
			decimal earnings = 0;
			for (int i = accounts.Rows.Count - 1; i >= 0; i--)
			{
				DataRow row = accounts.Rows[i];
				if (GeneralLedgerAccountTypeDR.IsProfitAndLossGroup((enumGeneralLedgerAccountGroup)LedgerWork.Int(row["AccountGroup"])))
				{
					earnings += (decimal)row["Balance"];
					accounts.Rows.RemoveAt(i);
				}
			}
			if (earnings != 0)
			{
				DataRow current = accounts.NewRow();
				current["AccountCode"] = "";
				current["AccountDescription"] = "Current earnings";
				current["AccountGroup"] = (int)enumGeneralLedgerAccountGroup.Equity;
				current["Balance"] = earnings;
				accounts.Rows.Add(current);
			}
			this.DisplayName = "Company Statement of Financial Position" + this.Subtitle();
			DataTable rows = this.BuildStatement(accounts, "Assets less liabilities and equity",
				new enumGeneralLedgerAccountGroup[] { enumGeneralLedgerAccountGroup.Liability, enumGeneralLedgerAccountGroup.Equity }, "Balance");
			DataRow last = rows.Rows[rows.Rows.Count - 1];
			last["Balance"] = -(decimal)last["Balance"];
			this.DataSource = rows;
		}
	}
}
