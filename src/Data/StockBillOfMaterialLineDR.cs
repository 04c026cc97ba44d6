using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One item consumed by a bill of material.
	/// </summary>
	public class StockBillOfMaterialLineDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockBillOfMaterialLineDR));

		public StockBillOfMaterialLineDR(DataRow row) : base(row)
		{
		}

		public StockBillOfMaterialLineDR(DataSet dataSet) : base(dataSet, "StockBillOfMaterialLine")
		{
		}

		public int StockBillOfMaterial { get { return this.GetInt("StockBillOfMaterial"); } set { this.SetValue("StockBillOfMaterial", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
		public int SortOrder { get { return this.GetInt("SortOrder"); } set { this.SetValue("SortOrder", value); } }
		/// <summary>
		/// Takes the item of the stock set, with the code and description the grid shows.
		/// </summary>
		public void SetStock(DataSet stockDataSet)
		{
			StockDR stockDR = new StockDR(stockDataSet);
			this.Stock = stockDR.Oid;
			this.SetValue("StockCode", stockDR.Code);
			this.SetValue("StockFullDescription", stockDR.FullDescription);
		}
	}
}
