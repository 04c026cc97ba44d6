using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One item of a stock transfer, at its transfer price.
	/// </summary>
	public class StockTransferLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockTransferLineDR));

		public StockTransferLineDR(DataRow row) : base(row)
		{
		}

		public StockTransferLineDR(DataSet dataSet) : base(dataSet, "StockTransferLine")
		{
		}

		public int StockTransfer { get { return this.GetInt("StockTransfer"); } set { this.SetValue("StockTransfer", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
		public decimal TransferPrice { get { return this.GetDecimal("TransferPrice"); } set { this.SetValue("TransferPrice", value); } }
		public decimal SystemTransferPrice { get { return this.GetDecimal("SystemTransferPrice"); } set { this.SetValue("SystemTransferPrice", value); } }
		public string Notes { get { return this.GetString("Notes"); } set { this.SetValue("Notes", value); } }
		public int SortOrder { get { return this.GetInt("SortOrder"); } set { this.SetValue("SortOrder", value); } }
		/// <summary>
		/// Takes the item, with the code and description the grid shows.
		/// </summary>
		public void SetStock(StockDR stockDR)
		{
			this.Stock = stockDR.Oid;
			this.SetValue("StockCode", stockDR.Code);
			this.SetValue("StockFullDescription", stockDR.FullDescription);
		}

		/// <summary>
		/// Throws unless the line names an item and a quantity.
		/// </summary>
		public void IsValid()
		{
			if (this.Stock <= 0)
			{
				throw new Exception("Stock item must be entered");
			}
			if (this.Quantity == 0)
			{
				throw new Exception("Quantity must be entered");
			}
			if (this.TransferPrice < 0)
			{
				throw new Exception("Transfer price cannot be negative");
			}
		}
	}
}
