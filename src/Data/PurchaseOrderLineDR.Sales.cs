namespace Veldazo
{
	/// <summary>
	/// The stock control of a purchase order line's stock, which the lines read with the stock
	/// (StockStockControl) and the sales order's ordering compares.
	/// </summary>
	public partial class PurchaseOrderLineDR
	{
		public enumStockControl StockStockControl { get { return (enumStockControl)this.GetInt("StockStockControl"); } set { this.SetValue("StockStockControl", (int)value); } }
	}
}
