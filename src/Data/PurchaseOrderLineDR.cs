using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A line of a purchase order: the stock ordered, its price and how much has been supplied and invoiced.
	/// </summary>
	public partial class PurchaseOrderLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PurchaseOrderLineDR));

		/// <summary>
		/// The columns a line's table holds beyond the database's.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			VeldazoDR.AddColumnsToTable(table, DBColumnDefinitions);
			VeldazoDR.AddColumnToTable(table, "StockCodeDescriptionAndSupplierNotes", typeof(string));
			LineAmounts.AddColumns(table);
		}

		/// <summary>
		/// An empty table of purchase order lines with every column.
		/// </summary>
		public static DataTable ConstructDataTable()
		{
			DataTable table = new DataTable("PurchaseOrderLine");
			AddNonDBColumnsToTable(table);
			return table;
		}

		public PurchaseOrderLineDR(DataRow row) : base(row)
		{
		}

		public PurchaseOrderLineDR(DataSet dataSet) : base(dataSet, "PurchaseOrderLine")
		{
		}

		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); LineAmounts.Calculate(this.row); } }
		public decimal Price { get { return this.GetDecimal("Price"); } set { this.SetValue("Price", value); LineAmounts.Calculate(this.row); } }
		public decimal DiscountPercent { get { return this.GetDecimal("DiscountPercent"); } set { this.SetValue("DiscountPercent", value); LineAmounts.Calculate(this.row); } }
		public int PurchaseOrder { get { return this.GetInt("PurchaseOrder"); } set { this.SetValue("PurchaseOrder", value); } }
		public int SortOrder { get { return this.GetInt("SortOrder"); } set { this.SetValue("SortOrder", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public string SupplierNotes { get { return this.GetString("SupplierNotes"); } set { this.SetValue("SupplierNotes", value); } }
		public string SupplierContractRef { get { return this.GetString("SupplierContractRef"); } set { this.SetValue("SupplierContractRef", value); } }
		public int Rebate { get { return this.GetInt("Rebate"); } set { this.SetValue("Rebate", value); } }
		public int Tax { get { return this.GetInt("Tax"); } set { this.SetValue("Tax", value); } }
		public DateTime ExpectedDeliveryDate { get { return this.GetDateTime("ExpectedDeliveryDate"); } set { this.SetValue("ExpectedDeliveryDate", value); } }
		public decimal SuppliedQuantity { get { return this.GetDecimal("SuppliedQuantity"); } set { this.SetValue("SuppliedQuantity", value); } }
		public decimal NotYetSuppliedQuantity { get { return this.GetDecimal("NotYetSuppliedQuantity"); } set { this.SetValue("NotYetSuppliedQuantity", value); } }
		public decimal InvoicedQuantity { get { return this.GetDecimal("InvoicedQuantity"); } set { this.SetValue("InvoicedQuantity", value); } }
		public decimal ReceivablePrice { get { return this.GetDecimal("ReceivablePrice"); } set { this.SetValue("ReceivablePrice", value); } }
		public decimal ReceivableDiscountPercent { get { return this.GetDecimal("ReceivableDiscountPercent"); } set { this.SetValue("ReceivableDiscountPercent", value); } }
		public decimal ReceivableMargin { get { return this.GetDecimal("ReceivableMargin"); } set { this.SetValue("ReceivableMargin", value); } }
		//Not in the database: the stock's details and what is received or returned on the screen today
		public string StockCode { get { return this.GetString("StockCode"); } set { this.SetValue("StockCode", value); } }
		public string StockFullDescription { get { return this.GetString("StockFullDescription"); } set { this.SetValue("StockFullDescription", value); } }
		public string StockManufactureMarking { get { return this.GetString("StockManufactureMarking"); } set { this.SetValue("StockManufactureMarking", value); } }
		public decimal ReceivedToday { get { return this.GetDecimal("ReceivedToday"); } set { this.SetValue("ReceivedToday", value); } }
		public decimal ReturnedToday { get { return this.GetDecimal("ReturnedToday"); } set { this.SetValue("ReturnedToday", value); } }
		public decimal DiscountedPrice { get { return this.GetDecimal("DiscountedPrice"); } }
		public decimal ExcludingTaxAmount { get { return this.GetDecimal("ExcludingTaxAmount"); } }
		public decimal TaxAmount { get { return this.GetDecimal("TaxAmount"); } }
		public decimal IncludingTaxAmount { get { return this.GetDecimal("IncludingTaxAmount"); } }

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
		/// Sets the line's stock from the stock's data set (its table Stock): the stock, its code
		/// and description, and as price the supplier's last cost, else the standard cost.
		/// </summary>
		public void SetStock(DataSet stockDataSet, int payableAccount)
		{
			DataRow stockRow = stockDataSet.Tables["Stock"].Rows[0];
			VeldazoDR stockDR = new VeldazoDR(stockRow);
			this.Stock = stockDR.Oid;
			this.StockCode = Convert.ToString(stockRow["Code"]);
			this.StockFullDescription = stockRow.Table.Columns.Contains("FullDescription") ? Convert.ToString(stockRow["FullDescription"]) : "";
			this.StockManufactureMarking = stockRow.Table.Columns.Contains("ManufactureMarking") ? Convert.ToString(stockRow["ManufactureMarking"]) : "";
			this.SetValue("StockCodeDescriptionAndSupplierNotes", (this.StockCode + " " + this.StockFullDescription + " " + this.SupplierNotes).Trim());
			if (this.Price == 0)
			{
				foreach (string column in new string[] { "LastReceivedInCostPrice", "StandardCostPrice" })
				{
					if (stockRow.Table.Columns.Contains(column) && stockRow[column] != DBNull.Value && Convert.ToDecimal(stockRow[column]) != 0)
					{
						this.Price = Convert.ToDecimal(stockRow[column]);
						break;
					}
				}
			}
		}
	}
}
