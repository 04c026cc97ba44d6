/*
 * Wraps one StockListItem row: the list it belongs to, the stock item, a decimal quantity and a
 * sort position, each read or written by column name.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One item of a stock list.
	/// </summary>
	public class StockListItemDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockListItemDR));

		public StockListItemDR(DataRow row) : base(row)
		{
		}

		public StockListItemDR(DataSet dataSet) : base(dataSet, "StockListItem")
		{
		}

		public int StockList { get { return this.GetInt("StockList"); } set { this.SetValue("StockList", value); } }
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
		/// <summary>
		/// SortOrder is a plain int. This class neither assigns it nor keeps it unique within a
		/// StockList.
		/// </summary>
		public int SortOrder { get { return this.GetInt("SortOrder"); } set { this.SetValue("SortOrder", value); } }
	}
}
