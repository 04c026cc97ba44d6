/*
 * Fetches one account's AccountMonth rows with month ends from start to end inclusive, oldest
 * first, and renames the four analysis change columns to the captions the caller passes before the
 * table becomes the data source.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// An account's month totals between two month ends, the four analysis columns named as the
	/// caller names them.
	/// </summary>
	public class AccountMonthReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int accountOid, DateTime startMonthEnd, DateTime endMonthEnd, string analysis1, string analysis2, string analysis3, string analysis4)
		{
			DataTable table = new AccountReportQuery()
				.And("Account = {0}", accountOid)
				.And("GLMonthEndDate >= {0}", startMonthEnd)
				.And("GLMonthEndDate <= {0}", endMonthEnd)
				.Run("SELECT GLMonthEndDate, OpeningBalance, ChangeAnalysis1, ChangeAnalysis2, ChangeAnalysis3, ChangeAnalysis4, ChangeTaxAmount, ClosingBalance FROM AccountMonth",
					"ORDER BY GLMonthEndDate");
			// The four captions become DataTable column names, so two equal captions raise a
			// DuplicateNameException.
			table.Columns["ChangeAnalysis1"].ColumnName = analysis1;
			table.Columns["ChangeAnalysis2"].ColumnName = analysis2;
			table.Columns["ChangeAnalysis3"].ColumnName = analysis3;
			table.Columns["ChangeAnalysis4"].ColumnName = analysis4;
			this.DataSource = table;
			this.DisplayName = "Account Month Totals";
		}
	}
}
