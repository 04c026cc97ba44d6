/*
 * Wraps one row of a sales order line table and reads and writes each column through typed
 * properties built on the base class's getters and SetValue. Changing quantity, price or discount
 * percent through the setters reruns LineAmounts.Calculate on the row, and so do SetTax and
 * SetStock; setting the Tax id alone does not. SetStock fills the stock, its code, its description
 * and a margin cost from a stock data set, and SetMargin recalculates before it derives the margin
 * percent. The line table must first have the columns that AddNonDBColumnsToTable adds, because
 * several properties read them.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A line of a sales order: the stock, quantity and price, what is delivered today, supplied and still to supply, and what it was priced and costed from.
	/// </summary>
	public class SalesOrderLineDR : VeldazoDR
	{
		/// <summary>
		/// Column layout for this table. DBColumnDefinition.From builds it once per type when the
		/// class is first used, and every instance shares it.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(SalesOrderLineDR));

		/// <summary>
		/// Wraps the given row; the methods below pass that same row to LineAmounts as this.row.
		/// </summary>
		public SalesOrderLineDR(DataRow row) : base(row)
		{
		}

		public int SalesOrder { get { return this.GetInt("SalesOrder"); } set { this.SetValue("SalesOrder", value); } }
		public int SortOrder { get { return this.GetInt("SortOrder"); } set { this.SetValue("SortOrder", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		/// <summary>
		/// These three setters store the value and then rerun LineAmounts.Calculate on the whole
		/// row. Tax below does not, so a tax change has to go through SetTax.
		/// </summary>
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); LineAmounts.Calculate(this.row); } }
		public decimal Price { get { return this.GetDecimal("Price"); } set { this.SetValue("Price", value); LineAmounts.Calculate(this.row); } }
		public decimal DiscountPercent { get { return this.GetDecimal("DiscountPercent"); } set { this.SetValue("DiscountPercent", value); LineAmounts.Calculate(this.row); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		/// <summary>
		/// Cost that Margin is measured against. SetStock fills it only while it is zero, so zero
		/// means unset.
		/// </summary>
		public decimal CostPriceMarginReport { get { return this.GetDecimal("CostPriceMarginReport"); } set { this.SetValue("CostPriceMarginReport", value); } }
		/// <summary>
		/// A stored percent that the price setters do not update; only SetMargin rewrites it.
		/// </summary>
		public decimal Margin { get { return this.GetDecimal("Margin"); } set { this.SetValue("Margin", value); } }
		public decimal ReferencePrice { get { return this.GetDecimal("ReferencePrice"); } set { this.SetValue("ReferencePrice", value); } }
		public string PricingReference { get { return this.GetString("PricingReference"); } set { this.SetValue("PricingReference", value); } }
		public decimal DeliveredToday { get { return this.GetDecimal("DeliveredToday"); } set { this.SetValue("DeliveredToday", value); } }
		public decimal SuppliedQuantity { get { return this.GetDecimal("SuppliedQuantity"); } set { this.SetValue("SuppliedQuantity", value); } }
		public decimal NotYetSuppliedQuantity { get { return this.GetDecimal("NotYetSuppliedQuantity"); } set { this.SetValue("NotYetSuppliedQuantity", value); } }
		public bool SomeInvoiced { get { return this.GetBool("SomeInvoiced"); } set { this.SetValue("SomeInvoiced", value); } }
		public string ClientNotes { get { return this.GetString("ClientNotes"); } set { this.SetValue("ClientNotes", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		public string OverrideClientOrderNo { get { return this.GetString("OverrideClientOrderNo"); } set { this.SetValue("OverrideClientOrderNo", value); } }
		public int OverrideSalesGeneralLedgerAccount { get { return this.GetInt("OverrideSalesGeneralLedgerAccount"); } set { this.SetValue("OverrideSalesGeneralLedgerAccount", value); } }
		public string SalesQuoteSupplierContractRef { get { return this.GetString("SalesQuoteSupplierContractRef"); } set { this.SetValue("SalesQuoteSupplierContractRef", value); } }
		public int SalesQuoteSupplierPayableAccount { get { return this.GetInt("SalesQuoteSupplierPayableAccount"); } set { this.SetValue("SalesQuoteSupplierPayableAccount", value); } }
		public decimal SupplierOverridePrice { get { return this.GetDecimal("SupplierOverridePrice"); } set { this.SetValue("SupplierOverridePrice", value); } }
		public decimal SupplierOverrideDiscountPercent { get { return this.GetDecimal("SupplierOverrideDiscountPercent"); } set { this.SetValue("SupplierOverrideDiscountPercent", value); } }
		public int SupplierRebate { get { return this.GetInt("SupplierRebate"); } set { this.SetValue("SupplierRebate", value); } }
		public string StockCode { get { return this.GetString("StockCode"); } set { this.SetValue("StockCode", value); } }
		public string StockFullDescription { get { return this.GetString("StockFullDescription"); } set { this.SetValue("StockFullDescription", value); } }
		/// <summary>
		/// These have no setters, so within this class their columns change only through the
		/// LineAmounts calls on the row.
		/// </summary>
		public decimal DiscountedPrice { get { return this.GetDecimal("DiscountedPrice"); } }
		public decimal ExcludingTaxAmount { get { return this.GetDecimal("ExcludingTaxAmount"); } }
		public decimal TaxAmount1 { get { return this.GetDecimal("TaxAmount1"); } }
		public decimal TaxAmount2 { get { return this.GetDecimal("TaxAmount2"); } }
		public decimal TaxAmount3 { get { return this.GetDecimal("TaxAmount3"); } }
		public decimal TaxAmount { get { return this.GetDecimal("TaxAmount"); } }
		public decimal IncludingTaxAmount { get { return this.GetDecimal("IncludingTaxAmount"); } }

		/// <summary>
		/// Must run on the line table before its rows are wrapped, because StockCode,
		/// StockFullDescription and the amount properties read the columns it adds.
		/// WarningMessageString is added here but has no property.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "StockCode", typeof(string));
			AddColumnToTable(table, "StockFullDescription", typeof(string));
			AddColumnToTable(table, "WarningMessageString", typeof(string));
			LineAmounts.AddColumns(table);
		}

		/// <summary>
		/// Copies the tax code's rates to the line (none when no tax code is given) and works out
		/// its amounts again.
		/// </summary>
		public void SetTax(VeldazoDR taxDR)
		{
			// SetTax runs before Calculate so that the recalculation sees what SetTax wrote to the
			// row.
			LineAmounts.SetTax(this.row, taxDR);
			LineAmounts.Calculate(this.row);
		}

		/// <summary>
		/// Sets the line's stock from the stock's data set (its table Stock): the stock, its code and
		/// description, and as margin cost the stock's average cost, else its standard cost, when
		/// the line has none.
		/// </summary>
		public void SetStock(DataSet stockDataSet, int receivableAccount, GarleRixDR garleRixDR, bool keepDescription)
		{
			// Only the first row of the Stock table is used; a set with no such table, or an empty
			// one, fails here.
			DataRow stockRow = stockDataSet.Tables["Stock"].Rows[0];
			this.Stock = new VeldazoDR(stockRow).Oid;
			this.StockCode = Convert.ToString(stockRow["Code"]);
			// With keepDescription false the description is always replaced. With it true, the
			// description is replaced only when it is null or empty, so a typed description
			// survives a stock change.
			if (!keepDescription || string.IsNullOrEmpty(this.StockFullDescription))
			{
				this.StockFullDescription = stockRow.Table.Columns.Contains("FullDescription") ? Convert.ToString(stockRow["FullDescription"]) : "";
			}
			// A non-zero cost is never overwritten, so assigning a different stock keeps the
			// earlier cost.
			if (this.CostPriceMarginReport == 0)
			{
				// The first column that is present, non-null and non-zero wins, tried in this
				// order. For example, AverageCost 0 with StandardCostPrice 12.50 gives 12.50, and
				// LastReceivedInCostPrice is never read. If no column qualifies, the cost stays 0.
				foreach (string column in new string[] { "AverageCost", "StandardCostPrice", "LastReceivedInCostPrice" })
				{
					if (stockRow.Table.Columns.Contains(column) && stockRow[column] != DBNull.Value && Convert.ToDecimal(stockRow[column]) != 0)
					{
						this.CostPriceMarginReport = Convert.ToDecimal(stockRow[column]);
						break;
					}
				}
			}
			// Setting the stock, code, description and cost does not recalculate by itself, so
			// this call brings the amounts up to date. Price is left as it was.
			LineAmounts.Calculate(this.row);
		}

		/// <summary>
		/// The line's margin: percent of the discounted price above the margin cost.
		/// </summary>
		public void SetMargin()
		{
			// Recalculates first, so DiscountedPrice is read only after the row's amounts have
			// been worked out again.
			LineAmounts.Calculate(this.row);
			decimal price = this.DiscountedPrice;
			// Margin is (DiscountedPrice − cost) × 100 ÷ DiscountedPrice, rounded to two places
			// with halves away from zero. Price 50 and cost 40 give 20.00, and price 30 and cost
			// 40 give −33.33. A zero price gives 0 instead of a division by zero.
			this.Margin = price == 0 ? 0 : Math.Round((price - this.CostPriceMarginReport) * 100 / price, 2, MidpointRounding.AwayFromZero);
		}
	}
}
