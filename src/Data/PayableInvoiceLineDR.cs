using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A line of a supplier's invoice: the stock, its price and the general ledger account it is charged to.
	/// </summary>
	public class PayableInvoiceLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayableInvoiceLineDR));

		public PayableInvoiceLineDR(DataRow row) : base(row)
		{
		}

		public PayableInvoiceLineDR(DataSet dataSet) : base(dataSet, "PayableInvoiceLine")
		{
		}

		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); LineAmounts.Calculate(this.row); } }
		public decimal Price { get { return this.GetDecimal("Price"); } set { this.SetValue("Price", value); LineAmounts.Calculate(this.row); } }
		public decimal DiscountPercent { get { return this.GetDecimal("DiscountPercent"); } set { this.SetValue("DiscountPercent", value); LineAmounts.Calculate(this.row); } }
		public int PayableInvoice { get { return this.GetInt("PayableInvoice"); } set { this.SetValue("PayableInvoice", value); } }
		public int SortOrder { get { return this.GetInt("SortOrder"); } set { this.SetValue("SortOrder", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		public int Rebate { get { return this.GetInt("Rebate"); } set { this.SetValue("Rebate", value); } }
		public int OverrideBranch { get { return this.GetInt("OverrideBranch"); } set { this.SetValue("OverrideBranch", value); } }
		public int OverrideDepartment { get { return this.GetInt("OverrideDepartment"); } set { this.SetValue("OverrideDepartment", value); } }
		public int PurchaseOrderLine { get { return this.GetInt("PurchaseOrderLine"); } set { this.SetValue("PurchaseOrderLine", value); } }
		public int DeliveryNoteLine { get { return this.GetInt("DeliveryNoteLine"); } set { this.SetValue("DeliveryNoteLine", value); } }
		public decimal CalulatedLocalCurrencyUnitCost { get { return this.GetDecimal("CalulatedLocalCurrencyUnitCost"); } set { this.SetValue("CalulatedLocalCurrencyUnitCost", value); } }
		public decimal DiscountedPrice { get { return this.GetDecimal("DiscountedPrice"); } }
		public decimal ExcludingTaxAmount { get { return this.GetDecimal("ExcludingTaxAmount"); } }
		public decimal TaxAmount { get { return this.GetDecimal("TaxAmount"); } }
		public decimal IncludingTaxAmount { get { return this.GetDecimal("IncludingTaxAmount"); } }

		/// <summary>
		/// The columns a line's table holds beyond the database's: the stock's code and the line's
		/// amounts and tax rates.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			VeldazoDR.AddColumnsToTable(table, DBColumnDefinitions);
			VeldazoDR.AddColumnToTable(table, "StockCode", typeof(string));
			VeldazoDR.AddColumnToTable(table, "StockFullDescription", typeof(string));
			LineAmounts.AddColumns(table);
		}

		/// <summary>
		/// Copies the tax code's rates to the line (none when no tax code is given) and works out
		/// its amounts again.
		/// </summary>
		public void SetTax(VeldazoDR taxDR)
		{
			LineAmounts.SetTax(this.row, taxDR);
			LineAmounts.Calculate(this.row);
		}

		/// <summary>
		/// Sets the line's stock (a StockDR): the stock, its code and, where the line has none, its
		/// description.
		/// </summary>
		public void SetStock(VeldazoDR stockDR)
		{
			DataRow stockRow = stockDR.Row;
			this.Stock = stockDR.Oid;
			this.SetValue("StockCode", stockRow.Table.Columns.Contains("Code") ? Convert.ToString(stockRow["Code"]) : "");
			string description = stockRow.Table.Columns.Contains("FullDescription") ? Convert.ToString(stockRow["FullDescription"]) : "";
			this.SetValue("StockFullDescription", description);
			if (string.IsNullOrEmpty(this.Description))
			{
				this.Description = description;
			}
		}
	}
}
