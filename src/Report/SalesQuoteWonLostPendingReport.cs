/*
 * Lists sales quotes entered in a date range with their customer, branch, staff, outcome and
 * value. Sql builds the shared query with positional parameters and a values array. Value and
 * Outcome are SQL expressions that the monthly graph report reuses too. Init adds the report's own
 * columns and order, runs the query, then swaps the numeric status, type and probability columns
 * for the names of their enum members.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The sales quotes entered in the date range, each with its value and whether it was won, lost
	/// or is pending; filtered by branch, staff member, customer, status, type and probability.
	/// </summary>
	public class SalesQuoteWonLostPendingReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int BranchOid;
		public int StaffOid;
		public int ReceivableAccountOid;
		public DateTime DateRangeStart;
		public DateTime DateRangeEnd;
		public enumSalesQuoteStatusSelection Status = enumSalesQuoteStatusSelection.All;
		public enumSalesQuoteTypeSelection Type = enumSalesQuoteTypeSelection._All;
		public enumSalesQuoteProbabilitySelection Probability = enumSalesQuoteProbabilitySelection.NotSelected;

		/// <summary>
		/// The quotes' SELECT and its conditions (parameters @p0 to @p7), shared with the monthly
		/// graph report.
		/// </summary>
		internal static string Sql(string columns, out object[] values, int branch, int staff, int account, DateTime start, DateTime end,
			enumSalesQuoteStatusSelection status, enumSalesQuoteTypeSelection type, enumSalesQuoteProbabilitySelection probability)
		{
			// A zero branch, staff member or account switches off that filter. The date range is
			// inclusive at the start and exclusive at the end.
			string sql = "SELECT " + columns + " FROM SalesQuote INNER JOIN Account ON Account.Oid = SalesQuote.ReceivableAccount "
				+ "LEFT JOIN Entity ON Entity.Oid = Account.MainEntity LEFT JOIN Branch ON Branch.Oid = SalesQuote.Branch "
				+ "LEFT JOIN Staff ON Staff.Oid = SalesQuote.EnteredByStaff "
				+ "WHERE (@p0 = 0 OR SalesQuote.Branch = @p0) AND (@p1 = 0 OR SalesQuote.EnteredByStaff = @p1) AND (@p2 = 0 OR SalesQuote.ReceivableAccount = @p2) "
				+ "AND SalesQuote.EnteredDateTime >= @p3 AND SalesQuote.EnteredDateTime < @p4 ";
			// All hides inactive quotes. NotSelected adds no status condition at all. Any other
			// selection must match the stored status through @p5. A null status is treated as 0.
			if (status == enumSalesQuoteStatusSelection.All)
			{
				sql += "AND ISNULL(SalesQuote.Status, 0) <> " + (int)enumSalesQuoteStatus.InActive + " ";
			}
			else if (status != enumSalesQuoteStatusSelection.NotSelected)
			{
				sql += "AND ISNULL(SalesQuote.Status, 0) = @p5 ";
			}
			if (type != enumSalesQuoteTypeSelection._All)
			{
				sql += "AND ISNULL(SalesQuote.Type, 0) = @p6 ";
			}
			if (probability != enumSalesQuoteProbabilitySelection.NotSelected)
			{
				sql += "AND ISNULL(SalesQuote.Probability, 0) = @p7 ";
			}
			// The array always holds eight values, even when @p5 to @p7 are unused, so the
			// positions match @p0 to @p7. A missing start becomes the start of 1900. The end has a
			// day added so quotes entered on the end date are included; a missing end becomes a
			// far-future date.
			values = new object[] { branch, staff, account, start == DateTime.MinValue ? new DateTime(1900, 1, 1) : start,
				end == DateTime.MinValue ? new DateTime(9999, 12, 31) : end.Date.AddDays(1), (int)status, (int)type, (int)probability };
			// The text always ends with a space, so callers can append an ORDER BY directly.
			return sql;
		}

		/// <summary>
		/// The value is the sum over lines of type 0 or 1 of quantity × price × (1 − discount/100),
		/// rounded to two places, or 0 when there are none. For example, 2 × 50 at 10% discount
		/// gives 90.
		/// </summary>
		internal const string Value = "ISNULL((SELECT ROUND(SUM(Quantity * Price * (1 - ISNULL(DiscountPercent, 0) / 100.0)), 2) FROM SalesQuoteLine WHERE LineType IN (0, 1) AND SalesQuoteLine.SalesQuote = SalesQuote.Oid), 0)";

		/// <summary>
		/// Won is tested first, so a quote with status 2 but a won option set still counts as Won.
		/// Any status not named, including null, gives Pending.
		/// </summary>
		internal const string Outcome = "CASE WHEN SalesQuote.Status = 1 OR SalesQuote.WonOptionA = 1 OR SalesQuote.WonOptionB = 1 OR SalesQuote.WonOptionC = 1 THEN 'Won' "
			+ "WHEN SalesQuote.Status = 2 THEN 'Lost' WHEN SalesQuote.Status = 3 THEN 'Inactive' ELSE 'Pending' END";

		public void Init()
		{
			object[] values;
			string sql = Sql("SalesQuote.Code, LTRIM(RTRIM(ISNULL(Entity.Description,'') + ' ' + ISNULL(Account.Description,''))) AS Customer, Branch.Code AS Branch, "
				+ "Staff.Code AS Staff, SalesQuote.EnteredDateTime, SalesQuote.ExpiryDate, " + Outcome + " AS Outcome, SalesQuote.Status, SalesQuote.Type, "
				+ "SalesQuote.Probability, " + Value + " AS QuoteValue",
				out values, this.BranchOid, this.StaffOid, this.ReceivableAccountOid, this.DateRangeStart, this.DateRangeEnd, this.Status, this.Type, this.Probability)
				+ "ORDER BY SalesQuote.EnteredDateTime, SalesQuote.Code";
			DataTable table = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql, values);
			// Adds string columns that are filled with each number's enum member name. A number
			// that matches no member shows as the number itself, as Enum.ToString does.
			foreach (string column in new string[] { "Status", "Type", "Probability" })
			{
				table.Columns.Add(column + "String", typeof(string));
			}
			foreach (DataRow row in table.Rows)
			{
				row["StatusString"] = ((enumSalesQuoteStatus)HelperObject.ObjectToInt(row["Status"])).ToString();
				row["TypeString"] = ((enumSalesQuoteType)HelperObject.ObjectToInt(row["Type"])).ToString();
				row["ProbabilityString"] = ((enumSalesQuoteProbability)HelperObject.ObjectToInt(row["Probability"])).ToString();
			}
			// The numeric columns are removed once translated, so the report shows only the names.
			table.Columns.Remove("Status");
			table.Columns.Remove("Type");
			table.Columns.Remove("Probability");
			this.DataSource = table;
			this.DisplayName = "Sales Quote Won Lost Pending";
		}
	}
}
