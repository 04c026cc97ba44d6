using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A supplier's buying contract: a price or discount on a stock item, group, category or discount group, for a branch or all, between two dates.
	/// </summary>
	public class PayableContractDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayableContractDR));

		public PayableContractDR(DataRow row) : base(row)
		{
		}

		public PayableContractDR(DataSet dataSet) : base(dataSet, "PayableContract")
		{
		}

		public int PayableAccount { get { return this.GetInt("PayableAccount"); } set { this.SetValue("PayableAccount", value); } }
		public int PayableContractType { get { return this.GetInt("PayableContractType"); } set { this.SetValue("PayableContractType", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public int StockGroup { get { return this.GetInt("StockGroup"); } set { this.SetValue("StockGroup", value); } }
		public int StockCategory { get { return this.GetInt("StockCategory"); } set { this.SetValue("StockCategory", value); } }
		public int DiscountGroup { get { return this.GetInt("DiscountGroup"); } set { this.SetValue("DiscountGroup", value); } }
		public string SupplierStockGroup { get { return this.GetString("SupplierStockGroup"); } set { this.SetValue("SupplierStockGroup", value); } }
		public string SupplierStockCategory { get { return this.GetString("SupplierStockCategory"); } set { this.SetValue("SupplierStockCategory", value); } }
		public string SupplierDiscountGroup { get { return this.GetString("SupplierDiscountGroup"); } set { this.SetValue("SupplierDiscountGroup", value); } }
		public string SupplierContractRef { get { return this.GetString("SupplierContractRef"); } set { this.SetValue("SupplierContractRef", value); } }
		public DateTime EffectiveDate { get { return this.GetDateTime("EffectiveDate"); } set { this.SetValue("EffectiveDate", value); } }
		public DateTime ExpiryDate { get { return this.GetDateTime("ExpiryDate"); } set { this.SetValue("ExpiryDate", value); } }
		public decimal Price { get { return this.GetDecimal("Price"); } set { this.SetValue("Price", value); } }
		public decimal DiscountPercent { get { return this.GetDecimal("DiscountPercent"); } set { this.SetValue("DiscountPercent", value); } }
		public decimal MinimumOrderQuantity { get { return this.GetDecimal("MinimumOrderQuantity"); } set { this.SetValue("MinimumOrderQuantity", value); } }
		public int Rebate { get { return this.GetInt("Rebate"); } set { this.SetValue("Rebate", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		public string DetailsOfContract { get { return this.GetString("DetailsOfContract"); } set { this.SetValue("DetailsOfContract", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		//Not in the database: the price after discount, worked out by the service
		public decimal NettPrice { get { return this.GetDecimal("NettPrice"); } set { this.SetValue("NettPrice", value); } }

		/// <summary>
		/// What the contract makes the stock item (a StockDR) cost: its price less its discount, or,
		/// for a discount-only contract, the stock's selling price less the discount.
		/// </summary>
		public decimal GetBuyPriceGivenAStockDR(VeldazoDR stockDR)
		{
			decimal price = this.Price;
			if (price == 0 && stockDR != null && stockDR.Row.Table.Columns.Contains("SellingPrice") && stockDR.Row["SellingPrice"] != DBNull.Value)
			{
				price = Convert.ToDecimal(stockDR.Row["SellingPrice"]);
			}
			return Math.Round(price * (100 - this.DiscountPercent) / 100, 4, MidpointRounding.AwayFromZero);
		}

		/// <summary>
		/// Of the valid contracts (the service's table PayableContract, or its first table), the
		/// standard buy contract with the lowest price for the stock item (a StockDR), the branch (0 any)
		/// and quantity; a contract carrying the given supplier contract reference wins outright.
		/// </summary>
		public static PayableContractDR GetPayableContractBestStandardOrSpecificForStock(DataSet contractDataSet, VeldazoDR stockDR,
			int branch, decimal quantity, string supplierContractRef, DatabaseManagerDR databaseManagerDR)
		{
			DataTable table = contractDataSet.Tables.Contains("PayableContract") ? contractDataSet.Tables["PayableContract"] : contractDataSet.Tables[0];
			if (!string.IsNullOrEmpty(supplierContractRef))
			{
				foreach (DataRow row in table.Rows)
				{
					PayableContractDR contractDR = new PayableContractDR(row);
					if (row.RowState != DataRowState.Deleted && contractDR.SupplierContractRef == supplierContractRef && contractDR.Applies(branch, quantity))
					{
						return contractDR;
					}
				}
			}
			return Choose(table, stockDR, branch, quantity, true);
		}

		/// <summary>
		/// Of the contracts valid for a national price file item, the standard buy contract with the
		/// lowest price for the quantity.
		/// </summary>
		public static PayableContractDR GetPayableContractBestStandardForGarleRix(DataTable contractTable, VeldazoDR garleRixDR,
			decimal quantity, DatabaseManagerDR databaseManagerDR)
		{
			return Choose(contractTable, null, 0, quantity, true);
		}

		/// <summary>
		/// Of the contracts valid for a national price file item, the standard buy contract with the
		/// highest price for the quantity.
		/// </summary>
		public static PayableContractDR GetPayableContractWorstStandardForGarleRix(DataTable contractTable, VeldazoDR garleRixDR,
			decimal quantity, DatabaseManagerDR databaseManagerDR)
		{
			return Choose(contractTable, null, 0, quantity, false);
		}

		private bool Applies(int branch, decimal quantity)
		{
			return (branch == 0 || this.Branch == 0 || this.Branch == branch) && this.MinimumOrderQuantity <= Math.Abs(quantity);
		}

		private static PayableContractDR Choose(DataTable table, VeldazoDR stockDR, int branch, decimal quantity, bool lowest)
		{
			PayableContractDR chosen = null;
			decimal chosenPrice = 0;
			foreach (DataRow row in table.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
				{
					continue;
				}
				PayableContractDR contractDR = new PayableContractDR(row);
				if (contractDR.PayableContractType != (int)PayableService.enumPayableContractType.StandardBuy || !contractDR.Applies(branch, quantity))
				{
					continue;
				}
				decimal price = stockDR != null ? contractDR.GetBuyPriceGivenAStockDR(stockDR) : contractDR.NettPrice;
				if (chosen == null || (lowest ? price < chosenPrice : price > chosenPrice))
				{
					chosen = contractDR;
					chosenPrice = price;
				}
			}
			return chosen;
		}
	}
}
