/*
 * Charts sales quotes by the month they were entered. The quote query and its won/lost/pending
 * CASE and value expressions come from SalesQuoteWonLostPendingReport, so both reports count
 * quotes the same way. Every quote adds one to its outcome's count and its value to that outcome's
 * value, in the row for its month. The rows are then sorted by month.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// For each month of the date range, how many sales quotes were entered and what they were worth,
	/// split into won, lost and pending; filtered by branch, staff member, customer, type and
	/// probability.
	/// </summary>
	public class SalesQuoteWonLostPendingMonthlyGraphReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int BranchOid;
		public int StaffOid;
		public int ReceivableAccountOid;
		public DateTime DateRangeStart;
		public DateTime DateRangeEnd;
		public enumSalesQuoteTypeSelection Type = enumSalesQuoteTypeSelection._All;
		public enumSalesQuoteProbabilitySelection Probability = enumSalesQuoteProbabilitySelection.NotSelected;

		public void Init()
		{
			object[] values;
			string sql = SalesQuoteWonLostPendingReport.Sql("SalesQuote.EnteredDateTime, " + SalesQuoteWonLostPendingReport.Outcome + " AS Outcome, "
				+ SalesQuoteWonLostPendingReport.Value + " AS QuoteValue", out values, this.BranchOid, this.StaffOid, this.ReceivableAccountOid,
				this.DateRangeStart, this.DateRangeEnd, enumSalesQuoteStatusSelection.All, this.Type, this.Probability);
			DataTable quotes = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql, values);
			DataTable table = new DataTable("Months");
			table.Columns.Add("Month", typeof(DateTime));
			foreach (string outcome in new string[] { "Won", "Lost", "Pending" })
			{
				table.Columns.Add(outcome + "Count", typeof(int));
				table.Columns.Add(outcome + "Value", typeof(decimal));
			}
			// The month column is the primary key, so Rows.Find can look up a month's existing
			// row.
			table.PrimaryKey = new DataColumn[] { table.Columns["Month"] };
			foreach (DataRow quote in quotes.Rows)
			{
				// Quotes are grouped by the month start that HelperDate.GetMonthBeginDate gives
				// for the entered date. Months with no quotes get no row.
				DateTime month = HelperDate.GetMonthBeginDate(Convert.ToDateTime(quote["EnteredDateTime"]));
				DataRow row = table.Rows.Find(month);
				if (row == null)
				{
					row = table.NewRow();
					row["Month"] = month;
					// All count and value columns start at zero, so the additions below never meet
					// DBNull.
					foreach (DataColumn column in table.Columns)
					{
						if (column.ColumnName != "Month")
						{
							row[column] = 0;
						}
					}
					table.Rows.Add(row);
				}
				// The outcome text picks the columns by name. For example, a won quote worth 500
				// adds 1 to WonCount and 500 to WonValue.
				string outcomeName = Convert.ToString(quote["Outcome"]);
				row[outcomeName + "Count"] = (int)row[outcomeName + "Count"] + 1;
				row[outcomeName + "Value"] = (decimal)row[outcomeName + "Value"] + HelperObject.ObjectToDecimal(quote["QuoteValue"]);
			}
			// Rows were added as months first appeared; ToTable on the month-sorted view returns
			// them in ascending month order.
			table.DefaultView.Sort = "Month";
			this.DataSource = table.DefaultView.ToTable();
			this.DisplayName = "Sales Quote Won Lost Pending Monthly Graph";
		}
	}
}
