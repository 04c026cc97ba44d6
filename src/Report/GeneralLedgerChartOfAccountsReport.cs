/*
 * Lists the chart of accounts in the chosen order, optionally limited to active accounts. It then
 * copies the rows into a table whose group and input indicator columns hold enum names instead of
 * numbers.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The chart of accounts: every account (only the active ones with Active) with its type, group,
	/// tax and input indicator, in the order chosen.
	/// </summary>
	public class GeneralLedgerChartOfAccountsReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			GLAccount = 0,
			AccountantCode = 1,
			Description = 2,
			AccountType = 3
		}

		public enumReportOrder ReportOrder;
		public bool Active;

		public void Init()
		{
			// Any order other than the three named ones sorts by account code alone.
			string order = this.ReportOrder == enumReportOrder.AccountantCode ? "A.AccountantCode, A.Code"
				: this.ReportOrder == enumReportOrder.Description ? "A.Description, A.Code"
				: this.ReportOrder == enumReportOrder.AccountType ? "T.Code, A.Code" : "A.Code";
			// When Active is false, @p0 is 0 and the OR is true for every account.
			DataTable table = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(@"SELECT A.Code, A.Description, A.AccountantCode,
T.Code AS AccountType, T.GeneralLedgerAccountGroup AS AccountGroup, X.Code AS Tax, A.InputIndicator, A.Active
FROM GeneralLedgerAccount A LEFT OUTER JOIN GeneralLedgerAccountType T ON T.Oid = A.GeneralLedgerAccountType
LEFT OUTER JOIN V7Tax X ON X.Oid = A.Tax WHERE (A.Active = 1 OR @p0 = 0) ORDER BY " + order, this.Active ? 1 : 0);
			// Clone copies the columns but no rows, so the two column types can still be changed
			// to string before any data goes in.
			DataTable rows = table.Clone();
			rows.Columns["AccountGroup"].DataType = typeof(string);
			rows.Columns["InputIndicator"].DataType = typeof(string);
			foreach (DataRow row in table.Rows)
			{
				DataRow copy = rows.NewRow();
				copy.ItemArray = row.ItemArray;
				// A missing group shows as blank; otherwise the number is cast to
				// enumGeneralLedgerAccountGroup and its name is shown.
				copy["AccountGroup"] = row["AccountGroup"] == DBNull.Value ? "" : ((enumGeneralLedgerAccountGroup)LedgerWork.Int(row["AccountGroup"])).ToString();
				copy["InputIndicator"] = ((enumGeneralLedgerInputIndicator)LedgerWork.Int(row["InputIndicator"])).ToString();
				rows.Rows.Add(copy);
			}
			this.DataSource = rows;
			this.DisplayName = "General Ledger Chart of Accounts" + (this.Active ? " (active)" : "");
		}
	}
}
