using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One component of a kit: the kit (Stock), the component item and how many go in one kit.
	/// </summary>
	public class StockComponentDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockComponentDR));

		public StockComponentDR(DataRow row) : base(row)
		{
		}

		public StockComponentDR(DataSet dataSet) : base(dataSet, "StockComponent")
		{
		}

		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public int Component { get { return this.GetInt("Component"); } set { this.SetValue("Component", value); } }
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
	}
}
