/*
 * Builds a one-off table of what invoicing a sales order would give, from the order's DataSet.
 * Deleted lines and lines with no quantity are skipped. Every remaining line gets its amounts
 * worked out by LineAmounts.Calculate and becomes a table row. A final TOTAL row sums the amounts
 * excluding tax and the tax. The report title carries the order code, and COPY or a watermark when
 * given.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// What invoicing a sales order as it stands would give: each line with a quantity (delivered
	/// today and still to supply), its price, discount and amounts, and the total.
	/// </summary>
	public class SalesOrderInvoiceReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(DataSet salesOrderDataSet, bool copy, string watermark)
		{
			SalesOrderDR order = new SalesOrderDR(salesOrderDataSet);
			DataTable table = new DataTable("SalesOrderInvoice");
			table.Columns.Add("StockCode", typeof(string));
			table.Columns.Add("Description", typeof(string));
			table.Columns.Add("Quantity", typeof(decimal));
			table.Columns.Add("Price", typeof(decimal));
			table.Columns.Add("DiscountPercent", typeof(decimal));
			table.Columns.Add("ExcludingTaxAmount", typeof(decimal));
			table.Columns.Add("TaxAmount", typeof(decimal));
			table.Columns.Add("IncludingTaxAmount", typeof(decimal));
			decimal excluding = 0, tax = 0;
			foreach (DataRow row in salesOrderDataSet.Tables["SalesOrderLine"].Rows)
			{
				// Reading a deleted DataRow's current values throws, so deleted lines are skipped
				// before a wrapper reads them.
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				SalesOrderLineDR line = new SalesOrderLineDR(row);
				if (line.Quantity == 0)
				{
					continue;
				}
				// LineAmounts.Calculate runs on the row before its amounts are read, so the table
				// and totals show the figures it sets.
				LineAmounts.Calculate(row);
				// Client notes, when present, follow the stock's full description after a space.
				table.Rows.Add(line.StockCode, string.IsNullOrEmpty(line.ClientNotes) ? line.StockFullDescription : line.StockFullDescription + " " + line.ClientNotes,
					line.Quantity, line.Price, line.DiscountPercent, line.ExcludingTaxAmount, line.TaxAmount, line.IncludingTaxAmount);
				excluding += line.ExcludingTaxAmount;
				tax += line.TaxAmount;
			}
			// The total row leaves quantity, price and discount null. Including-tax is rebuilt as
			// excluding plus tax. For example, lines of 100 + 15 tax and 50 + 7.50 tax give 150,
			// 22.50 and 172.50.
			table.Rows.Add("TOTAL", "", null, null, null, excluding, tax, excluding + tax);
			this.DataSource = table;
			this.DisplayName = (copy ? "COPY " : "") + "Sales Order " + order.Code + (string.IsNullOrEmpty(watermark) ? "" : " " + watermark);
		}
	}
}
