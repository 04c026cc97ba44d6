using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// What the general ledger reports laid out by the user share: the report's lines in SortOrder,
	/// each the total of the accounts it selects (a code range and/or an account type) over the
	/// layout's periods, or a running total (GetFromTotal), added to a running total (AddToTotal);
	/// ReverseSign shows credits positive. The report's branch (ConsolidateBranch, 0: all) and
	/// currency choice (UseLocalCurrency) apply to every line.
	/// </summary>
	public abstract class GeneralLedgerUserReport : DevExpress.XtraReports.UI.XtraReport
	{
		protected DateTime MonthEnd;
		protected DateTime MonthBegin;
		protected DateTime YearBegin;
		private GeneralLedgerReportDR reportDR;

		/// <summary>
		/// The layout's value columns: their names and how each is worked out for a line.
		/// </summary>
		protected abstract string[] Columns { get; }

		protected abstract decimal[] Values(GeneralLedgerReportLineDR line);

		protected abstract string Title { get; }

		public void Init(DateTime monthEndDate, int generalLedgerReportOid)
		{
			if (monthEndDate == DateTime.MinValue)
			{
				throw new Exception("A month end date for the preview must be entered");
			}
			this.MonthEnd = GeneralLedgerService.MonthEnd(monthEndDate);
			this.MonthBegin = new DateTime(this.MonthEnd.Year, this.MonthEnd.Month, 1);
			GeneralLedgerService service = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
			this.YearBegin = GeneralLedgerService.MonthEnd(service.GetFinancialYearEndDate(this.MonthEnd).AddYears(-1)).AddDays(1);
			DataSet dataSet = service.GetGeneralLedgerReportDataSet(generalLedgerReportOid);
			this.reportDR = new GeneralLedgerReportDR(dataSet);
			DataTable rows = new DataTable(this.reportDR.Code);
			rows.Columns.Add("Description", typeof(string));
			foreach (string column in this.Columns)
			{
				rows.Columns.Add(column, typeof(decimal));
			}
			rows.Columns.Add("Notes", typeof(string));
			decimal[][] totals = new decimal[10][];
			for (int i = 0; i < 10; i++)
			{
				totals[i] = new decimal[this.Columns.Length];
			}
			List<KeyValuePair<DataRow, int>> percentages = new List<KeyValuePair<DataRow, int>>();
			foreach (DataRow lineRow in dataSet.Tables["GeneralLedgerReportLine"].Rows)
			{
				GeneralLedgerReportLineDR line = new GeneralLedgerReportLineDR(lineRow);
				DataRow row = rows.NewRow();
				row["Description"] = line.Description;
				row["Notes"] = line.Notes;
				decimal[] values = null;
				if (line.GetFromTotal > 0 && line.GetFromTotal <= 9)
				{
					values = (decimal[])totals[line.GetFromTotal].Clone();
				}
				else if (line.SelectsAccounts)
				{
					values = this.Values(line);
					if (line.ReverseSign)
					{
						for (int i = 0; i < values.Length; i++)
						{
							values[i] = -values[i];
						}
					}
				}
				if (values != null)
				{
					for (int i = 0; i < values.Length; i++)
					{
						row[this.Columns[i]] = values[i];
					}
					if (line.AddToTotal > 0 && line.AddToTotal <= 9)
					{
						for (int i = 0; i < values.Length; i++)
						{
							totals[line.AddToTotal][i] += values[i];
						}
					}
				}
				rows.Rows.Add(row);
			}
			this.AfterLines(rows, totals);
			this.DataSource = rows;
			this.DisplayName = this.reportDR.Description + " - " + this.Title + " " + this.MonthEnd.ToString("dd-MMM-yyyy");
		}

		/// <summary>
		/// What a layout works out once every line is there (the percentages).
		/// </summary>
		protected virtual void AfterLines(DataTable rows, decimal[][] totals)
		{
		}

		/// <summary>
		/// The total of the line's accounts over the journals dated from … to (inclusive), the year
		/// end journals left out.
		/// </summary>
		protected decimal Actual(GeneralLedgerReportLineDR line, DateTime from, DateTime to)
		{
			List<object> values = new List<object> { from.Date, to.Date.AddDays(1), (int)enumGeneralLedgerJournalInstigatorSelector.YearEnd };
			string sql = "SELECT SUM(" + (this.reportDR.UseLocalCurrency ? "L.CurrencyAmount" : "L.Amount") + @") FROM GeneralLedgerJournalLine L
INNER JOIN GeneralLedgerJournal J ON J.Oid = L.GeneralLedgerJournal INNER JOIN GeneralLedgerAccount A ON A.Oid = L.GeneralLedgerAccount
WHERE J.JournalDate >= @p0 AND J.JournalDate < @p1 AND COALESCE(J.Instigator, 0) <> @p2" + this.AccountFilter(line, values, "L.Branch");
			return Sum(sql, values);
		}

		/// <summary>
		/// The total of the line's accounts' budgets for the months ending from … to (budgets are
		/// held as the ledger holds amounts, debit positive).
		/// </summary>
		protected decimal Budget(GeneralLedgerReportLineDR line, DateTime from, DateTime to)
		{
			List<object> values = new List<object> { GeneralLedgerService.MonthEnd(from), GeneralLedgerService.MonthEnd(to) };
			string sql = @"SELECT SUM(G.Amount) FROM GeneralLedgerBudget G INNER JOIN GeneralLedgerAccount A ON A.Oid = G.GeneralLedgerAccount
WHERE G.MonthEndDate >= @p0 AND G.MonthEndDate <= @p1" + this.AccountFilter(line, values, "G.Branch");
			return Sum(sql, values);
		}

		private static decimal Sum(string sql, List<object> values)
		{
			DataTable table = ClientApplicationManager.Instance.Factory.GetCommonService().GetDataTableFromSql(sql, values.ToArray());
			return table.Rows.Count == 0 ? 0m : LedgerWork.Dec(table.Rows[0][0]);
		}

		private string AccountFilter(GeneralLedgerReportLineDR line, List<object> values, string branchColumn)
		{
			string sql = "";
			if (line.StartGeneralLedgerAccountCode != "")
			{
				sql += " AND A.Code >= @p" + values.Count;
				values.Add(line.StartGeneralLedgerAccountCode);
			}
			if (line.EndGeneralLedgerAccountCode != "")
			{
				sql += " AND A.Code <= @p" + values.Count;
				values.Add(line.EndGeneralLedgerAccountCode);
			}
			if (line.GeneralLedgerAccountType != 0)
			{
				sql += " AND A.GeneralLedgerAccountType = @p" + values.Count;
				values.Add(line.GeneralLedgerAccountType);
			}
			if (this.reportDR.ConsolidateBranch != 0)
			{
				sql += " AND " + branchColumn + " = @p" + values.Count;
				values.Add(this.reportDR.ConsolidateBranch);
			}
			return sql;
		}
	}
}
