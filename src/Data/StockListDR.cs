using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A named list of stock items to add together (to a job, an order).
	/// </summary>
	public class StockListDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockListDR));

		public StockListDR(DataRow row) : base(row)
		{
		}

		public StockListDR(DataSet dataSet) : base(dataSet, "StockList")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
	}
}
