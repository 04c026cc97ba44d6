using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The trial balance at the month end against the same month last year: each account's balance
	/// as a debit or credit (the two totals agree), last year's balance and the change.
	/// </summary>
	public class GeneralLedgerTrialBalanceReport : GeneralLedgerBalanceReport
	{
		public void Init()
		{
			DateTime monthEnd = this.MonthEnd;
			this.AddActual("Balance", DateTime.MinValue, monthEnd, true);
			this.AddActual("LastYear", DateTime.MinValue, GeneralLedgerService.MonthEnd(monthEnd.AddYears(-1)), true);
			DataTable accounts = this.LoadAccounts();
			accounts.Columns.Add("Debit", typeof(decimal));
			accounts.Columns.Add("Credit", typeof(decimal));
			accounts.Columns.Add("Change", typeof(decimal));
			foreach (DataRow row in accounts.Rows)
			{
				decimal balance = (decimal)row["Balance"];
				row["Debit"] = balance > 0 ? balance : 0m;
				row["Credit"] = balance < 0 ? -balance : 0m;
				row["Change"] = balance - (decimal)row["LastYear"];
			}
			this.DisplayName = "General Ledger Trial Balance - Last Year Comparison" + this.Subtitle();
			this.DataSource = this.BuildRows(accounts, "Debit", "Credit", "LastYear", "Change");
		}
	}
}
