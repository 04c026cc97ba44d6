using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A stock item's position at a branch in one month, as the service sums it from the movements:
	/// no table of its own.
	/// </summary>
	public class StockBranchSummaryDR : VeldazoDR
	{
		public StockBranchSummaryDR(DataRow row) : base(row)
		{
		}

		public int Stock { get { return this.GetInt("Stock"); } }
		public int Branch { get { return this.GetInt("Branch"); } }
		public decimal OnShelfQuantity { get { return this.GetDecimal("OnShelfQuantity"); } }
	}
}
