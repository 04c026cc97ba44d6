using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The trial balance of the month: each account's opening balance, the month's change and the
	/// closing balance (opening plus change).
	/// </summary>
	public class GeneralLedgerTrialBalanceCReport : GeneralLedgerBalanceReport
	{
		public void Init()
		{
			DateTime monthEnd = this.MonthEnd;
			this.AddActual("Opening", DateTime.MinValue, this.MonthBegin.AddDays(-1), true);
			this.AddActual("Change", this.MonthBegin, monthEnd, true);
			this.AddActual("Closing", DateTime.MinValue, monthEnd, true);
			DataTable accounts = this.LoadAccounts();
			this.DisplayName = "General Ledger Trial Balance - Open Month Change Closing" + this.Subtitle();
			this.DataSource = this.BuildRows(accounts, "Opening", "Change", "Closing");
		}
	}
}
