using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// An item of a job costing: the stock supplied, its price to the customer and its cost.
	/// </summary>
	public class JobCostingLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(JobCostingLineDR));

		public JobCostingLineDR(DataRow row) : base(row)
		{
		}

		public JobCostingLineDR(DataSet dataSet) : base(dataSet, "JobCostingLine")
		{
		}

		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); LineAmounts.Calculate(this.row); } }
		public decimal Price { get { return this.GetDecimal("Price"); } set { this.SetValue("Price", value); LineAmounts.Calculate(this.row); } }
		public decimal DiscountPercent { get { return this.GetDecimal("DiscountPercent"); } set { this.SetValue("DiscountPercent", value); LineAmounts.Calculate(this.row); } }
		public int JobCosting { get { return this.GetInt("JobCosting"); } set { this.SetValue("JobCosting", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public string ClientNotes { get { return this.GetString("ClientNotes"); } set { this.SetValue("ClientNotes", value); } }
		public int GeneralLedgerAccount { get { return this.GetInt("GeneralLedgerAccount"); } set { this.SetValue("GeneralLedgerAccount", value); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		public decimal CostPriceMarginReport { get { return this.GetDecimal("CostPriceMarginReport"); } set { this.SetValue("CostPriceMarginReport", value); } }
		public decimal Margin { get { return this.GetDecimal("Margin"); } set { this.SetValue("Margin", value); } }
		public decimal ExcludingTaxAmount { get { return this.GetDecimal("ExcludingTaxAmount"); } }
		public decimal TaxAmount { get { return this.GetDecimal("TaxAmount"); } }
		public decimal IncludingTaxAmount { get { return this.GetDecimal("IncludingTaxAmount"); } }
		//Not in the database
		public string StockCode { get { return this.GetString("StockCode"); } set { this.SetValue("StockCode", value); } }
		public string StockFullDescription { get { return this.GetString("StockFullDescription"); } set { this.SetValue("StockFullDescription", value); } }

		/// <summary>
		/// The columns a line's table holds beyond the database's: the stock's code and the line's
		/// amounts and tax rates.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			VeldazoDR.AddColumnsToTable(table, DBColumnDefinitions);
			LineAmounts.AddColumns(table);
		}

		/// <summary>
		/// Throws, naming the first value missing, unless the line can be saved.
		/// </summary>
		public void CheckValidAndSetLastError()
		{
			if (this.Stock == 0)
			{
				throw new Exception("Stock must be entered");
			}
			if (this.Quantity == 0)
			{
				throw new Exception("Quantity must be entered");
			}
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
		/// Sets the line's stock from the stock's data set (its table Stock): the stock, its code and
		/// description and, where the stock names one, its sales general ledger account.
		/// </summary>
		public void SetStock(DataSet stockDataSet, int receivableAccount, bool keepGeneralLedgerAccount)
		{
			DataRow stockRow = stockDataSet.Tables["Stock"].Rows[0];
			this.Stock = new VeldazoDR(stockRow).Oid;
			this.StockCode = Convert.ToString(stockRow["Code"]);
			this.StockFullDescription = stockRow.Table.Columns.Contains("FullDescription") ? Convert.ToString(stockRow["FullDescription"]) : "";
			if (!keepGeneralLedgerAccount && stockRow.Table.Columns.Contains("SalesGeneralLedgerAccount") && stockRow["SalesGeneralLedgerAccount"] != DBNull.Value)
			{
				this.GeneralLedgerAccount = Convert.ToInt32(stockRow["SalesGeneralLedgerAccount"]);
			}
		}

		/// <summary>
		/// The line's margin: what the discounted price earns over the cost, as a percent of that
		/// price.
		/// </summary>
		public void SetMargin()
		{
			decimal discountedPrice = DiscountedPriceOf(this.Price, this.DiscountPercent);
			this.Margin = discountedPrice == 0 ? 0 : Math.Round((discountedPrice - this.CostPriceMarginReport) / discountedPrice * 100, 2, MidpointRounding.AwayFromZero);
		}

		private static decimal DiscountedPriceOf(decimal price, decimal discountPercent)
		{
			return Math.Round(price * (100 - discountPercent) / 100, 4, MidpointRounding.AwayFromZero);
		}
	}
}
