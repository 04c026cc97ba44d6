/*
 * Wraps one quote line with typed access to its columns. Changing quantity, price or discount
 * percent through the setters reruns LineAmounts.Calculate on the row, and so do SetTax and
 * SetStock. The amount properties only read what is in the row. The table needs
 * AddNonDBColumnsToTable run on it first, as SalesQuoteDR.ConstructDataSet does, because the stock
 * and amount properties read the columns it adds.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A line of a sales quote: stock, non-stock or comment, in the base quote or one of its options, with price and supplier details.
	/// </summary>
	public class SalesQuoteLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(SalesQuoteLineDR));

		public SalesQuoteLineDR(DataRow row) : base(row)
		{
		}

		public int SalesQuote { get { return this.GetInt("SalesQuote"); } set { this.SetValue("SalesQuote", value); } }
		public int SortOrder { get { return this.GetInt("SortOrder"); } set { this.SetValue("SortOrder", value); } }
		/// <summary>
		/// Stored as an int and cast without a check, so a number that matches no named member
		/// comes back as an unnamed value.
		/// </summary>
		public enumSalesQuoteLineType LineType { get { return (enumSalesQuoteLineType)this.GetInt("LineType"); } set { this.SetValue("LineType", (int)value); } }
		public int QuoteOption { get { return this.GetInt("QuoteOption"); } set { this.SetValue("QuoteOption", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		/// <summary>
		/// Each of these setters stores its value and then reruns LineAmounts.Calculate on the
		/// whole row. Setting Tax does not, so a tax change goes through SetTax.
		/// </summary>
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); LineAmounts.Calculate(this.row); } }
		public decimal Price { get { return this.GetDecimal("Price"); } set { this.SetValue("Price", value); LineAmounts.Calculate(this.row); } }
		public decimal DiscountPercent { get { return this.GetDecimal("DiscountPercent"); } set { this.SetValue("DiscountPercent", value); LineAmounts.Calculate(this.row); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		/// <summary>
		/// Margin cost, which SetStock refills only while it is zero.
		/// </summary>
		public decimal CostPriceMarginReport { get { return this.GetDecimal("CostPriceMarginReport"); } set { this.SetValue("CostPriceMarginReport", value); } }
		public string PricingReference { get { return this.GetString("PricingReference"); } set { this.SetValue("PricingReference", value); } }
		public string ClientNotes { get { return this.GetString("ClientNotes"); } set { this.SetValue("ClientNotes", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		public string AdditionalNotes { get { return this.GetString("AdditionalNotes"); } set { this.SetValue("AdditionalNotes", value); } }
		public string SectionHeaderForQuote { get { return this.GetString("SectionHeaderForQuote"); } set { this.SetValue("SectionHeaderForQuote", value); } }
		public int SupplierPayableAccount { get { return this.GetInt("SupplierPayableAccount"); } set { this.SetValue("SupplierPayableAccount", value); } }
		public string SupplierContractRef { get { return this.GetString("SupplierContractRef"); } set { this.SetValue("SupplierContractRef", value); } }
		public decimal SupplierOverridePrice { get { return this.GetDecimal("SupplierOverridePrice"); } set { this.SetValue("SupplierOverridePrice", value); } }
		public decimal SupplierOverrideDiscountPercent { get { return this.GetDecimal("SupplierOverrideDiscountPercent"); } set { this.SetValue("SupplierOverrideDiscountPercent", value); } }
		public string StockCode { get { return this.GetString("StockCode"); } set { this.SetValue("StockCode", value); } }
		public string StockFullDescription { get { return this.GetString("StockFullDescription"); } set { this.SetValue("StockFullDescription", value); } }
		public decimal DiscountedPrice { get { return this.GetDecimal("DiscountedPrice"); } }
		public decimal ExcludingTaxAmount { get { return this.GetDecimal("ExcludingTaxAmount"); } }
		public decimal TaxAmount { get { return this.GetDecimal("TaxAmount"); } }
		public decimal IncludingTaxAmount { get { return this.GetDecimal("IncludingTaxAmount"); } }

		/// <summary>
		/// Unlike the sales order line, the quote line table gets no warning message column.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "StockCode", typeof(string));
			AddColumnToTable(table, "StockFullDescription", typeof(string));
			LineAmounts.AddColumns(table);
		}

		public void SetTax(VeldazoDR taxDR)
		{
			// The rates go into the row first, so Calculate works from what SetTax wrote.
			LineAmounts.SetTax(this.row, taxDR);
			LineAmounts.Calculate(this.row);
		}

		/// <summary>
		/// Sets the line's stock from the stock's data set (its table Stock): the stock, its code and
		/// description, the selling price when the line has none, and the average or standard cost as
		/// margin cost.
		/// </summary>
		public void SetStock(DataSet stockDataSet, ReceivableAccountDR receivableAccountDR, GarleRixDR garleRixDR, bool keepDescription)
		{
			// Only the first row of the set's Stock table is used; a missing or empty table fails
			// here.
			DataRow stockRow = stockDataSet.Tables["Stock"].Rows[0];
			this.Stock = new VeldazoDR(stockRow).Oid;
			this.StockCode = Convert.ToString(stockRow["Code"]);
			// With keepDescription true, a non-empty description is kept; otherwise it is
			// replaced. A stock table without FullDescription gives an empty description.
			if (!keepDescription || string.IsNullOrEmpty(this.StockFullDescription))
			{
				this.StockFullDescription = stockRow.Table.Columns.Contains("FullDescription") ? Convert.ToString(stockRow["FullDescription"]) : "";
			}
			// Zero counts as no price: a line priced at 0 takes the stock's SellingPrice, and a
			// non-zero price is kept. A missing or null SellingPrice leaves the price at 0. Going
			// through the Price setter also reruns Calculate.
			if (this.Price == 0 && stockRow.Table.Columns.Contains("SellingPrice") && stockRow["SellingPrice"] != DBNull.Value)
			{
				this.Price = Convert.ToDecimal(stockRow["SellingPrice"]);
			}
			if (this.CostPriceMarginReport == 0)
			{
				// Tried in order, and the first present, non-null, non-zero value wins.
				// AverageCost 8 gives 8, and AverageCost 0 with StandardCostPrice 9.75 gives 9.75;
				// otherwise the cost stays 0. There is no last-received fallback here, unlike on
				// sales order lines.
				foreach (string column in new string[] { "AverageCost", "StandardCostPrice" })
				{
					if (stockRow.Table.Columns.Contains(column) && stockRow[column] != DBNull.Value && Convert.ToDecimal(stockRow[column]) != 0)
					{
						this.CostPriceMarginReport = Convert.ToDecimal(stockRow[column]);
						break;
					}
				}
			}
			// Runs whether or not Price was set above, so the row is recalculated after every
			// stock change.
			LineAmounts.Calculate(this.row);
		}
	}
}
