using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A barcode of a stock item and the quantity one scan stands for.
	/// </summary>
	public class StockBarcodeDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockBarcodeDR));

		public StockBarcodeDR(DataRow row) : base(row)
		{
		}

		public StockBarcodeDR(DataSet dataSet) : base(dataSet, "StockBarcode")
		{
		}

		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
	}
}
