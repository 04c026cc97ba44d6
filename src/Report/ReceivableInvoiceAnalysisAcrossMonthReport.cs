/*
 * Builds a twelve-month grid of invoiced sales excluding tax from receivable invoice lines. Init
 * turns the month end into a twelve-month date range and hands it and every filter to
 * ReceivableReportQuery. It then folds the sorted invoice lines into one row per account, or per
 * account and stock group. Each line's amount is added to the column of its invoice month and to
 * the row total. The folded table becomes the report's data source.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// Invoiced sales (excluding tax) of the twelve months that end with the chosen month end, one
	/// column a month, one row for each account (and stock group when the order asks for it).
	/// </summary>
	public class ReceivableInvoiceAnalysisAcrossMonthReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder { Account = 0, EntityName = 1, ContractLineStockDepartment = 2 }
		public enum enumReportOrder2 { Standard = 0, Descending = 1 }

		public enumReportOrder ReportOrder { get; set; }
		public enumReportOrder2 ReportOrder2 { get; set; }
		public DateTime MonthEndDate { get; set; }
		public int InvoiceBranchOid { get; set; }
		public int AccountBranchOid { get; set; }
		public int ReceivableAccountOid { get; set; }
		public int BillToReceivableAccountOid { get; set; }
		public int EntityStaffOid { get; set; }
		public int AccountStaffOid { get; set; }
		public int RegionOid { get; set; }
		public int DepartmentOid { get; set; }
		public int PreferredPayableAccountOid { get; set; }
		public int ReceivableContractGroupOid { get; set; }
		public int DiscountGroupOid { get; set; }
		public int StockCategoryOid { get; set; }
		public int StockGroupOid { get; set; }
		public int StockOid { get; set; }
		public int IndustryOid { get; set; }
		public int ChannelOid { get; set; }
		public int GeneralLedgerAccountOid { get; set; }
		public int TradingChainOid { get; set; }

		public void Init()
		{
			// With no month end set, today is used; the time of day is dropped so the range ends
			// on a plain date.
			DateTime monthEnd = this.MonthEndDate == DateTime.MinValue ? DateTime.Today : this.MonthEndDate.Date;
			// Goes back to the first of the month end's month and then eleven months more, so the
			// range holds exactly twelve months. For example, a month end on the 15th of March
			// starts on the 1st of April of the year before.
			DateTime firstDay = new DateTime(monthEnd.Year, monthEnd.Month, 1).AddMonths(-11);
			ReceivableReportQuery query = new ReceivableReportQuery();
			query.Between("RI.InvoiceDate", firstDay, monthEnd)
				.And("RI.Branch = {0}", this.InvoiceBranchOid)
				.And("A.Branch = {0}", this.AccountBranchOid)
				.And("RIL.GeneralLedgerAccount = {0}", this.GeneralLedgerAccountOid)
				.InvoiceLineFilters(this.ReceivableAccountOid, this.BillToReceivableAccountOid, this.EntityStaffOid, this.AccountStaffOid,
					this.RegionOid, this.DepartmentOid, this.PreferredPayableAccountOid, this.ReceivableContractGroupOid, this.DiscountGroupOid,
					this.StockCategoryOid, this.StockGroupOid, this.StockOid, this.IndustryOid, this.ChannelOid, this.TradingChainOid, 0);
			// Puts the stock group code at the front of the shared invoice-line select list, so
			// every line carries it whether or not rows are split by stock group.
			string select = ReceivableReportQuery.InvoiceLineSelect.Replace("SELECT ", "SELECT SG.Code AS StockGroupCode, ");
			// Only the entity-name order sorts by entity description; the stock-group order also
			// sorts by account code. Rows are added in the order their key first appears, so the
			// output keeps this sort.
			string order = this.ReportOrder == enumReportOrder.EntityName ? "E.Description" : "A.Code";
			DataTable detail = query.Run(select, "ORDER BY " + order + (this.ReportOrder2 == enumReportOrder2.Descending ? " DESC" : ""));

			// Splitting by stock group adds a StockGroupCode column and makes the group part of
			// each row's key.
			bool byStockGroup = this.ReportOrder == enumReportOrder.ContractLineStockDepartment;
			DataTable table = new DataTable("ReceivableInvoiceAnalysisAcrossMonth");
			table.Columns.Add("AccountCode", typeof(string));
			table.Columns.Add("EntityName", typeof(string));
			if (byStockGroup)
			{
				table.Columns.Add("StockGroupCode", typeof(string));
			}
			for (int month = 0; month < 12; month++)
			{
				// Month columns are named with the same "MMM yy" format used for invoice dates
				// below, so each line finds its column by name. The first column is the range's
				// first month.
				table.Columns.Add(firstDay.AddMonths(month).ToString("MMM yy"), typeof(decimal));
			}
			table.Columns.Add("Total", typeof(decimal));
			// Maps each key to the row already built for it, so repeated lines of one account add
			// to the same row.
			System.Collections.Generic.Dictionary<string, DataRow> rows = new System.Collections.Generic.Dictionary<string, DataRow>();
			foreach (DataRow line in detail.Rows)
			{
				// The key is the account code, a bar, and the stock group code when splitting, or
				// nothing otherwise. For example, "A100|" or "A100|TOOLS".
				string key = line["AccountCode"] + "|" + (byStockGroup ? line["StockGroupCode"] : "");
				DataRow row;
				if (!rows.TryGetValue(key, out row))
				{
					row = table.NewRow();
					row["AccountCode"] = line["AccountCode"];
					row["EntityName"] = line["EntityName"];
					if (byStockGroup)
					{
						row["StockGroupCode"] = line["StockGroupCode"];
					}
					// Every month column and the total start at zero. Months without sales
					// therefore show 0 rather than null, and the additions below never meet
					// DBNull.
					for (int month = 0; month < 12; month++)
					{
						row[firstDay.AddMonths(month).ToString("MMM yy")] = 0m;
					}
					row["Total"] = 0m;
					table.Rows.Add(row);
					rows.Add(key, row);
				}
				DateTime date = Convert.ToDateTime(line["InvoiceDate"]);
				// A null amount counts as zero, so the line still creates its row without changing
				// the sums.
				decimal amount = line["ExcludingTaxAmount"] == DBNull.Value ? 0m : Convert.ToDecimal(line["ExcludingTaxAmount"]);
				string column = date.ToString("MMM yy");
				// A line of 250.00 dated in May adds 250.00 to that row's May column and to its
				// Total.
				row[column] = (decimal)row[column] + amount;
				row["Total"] = (decimal)row["Total"] + amount;
			}
			this.DataSource = table;
			this.DisplayName = "Invoice Analysis Across Months to " + monthEnd.ToString("dd-MMM-yyyy");
		}
	}
}
