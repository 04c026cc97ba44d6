using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Where a stock item sits at a branch: a bin location, its order among the item's bins and the stock take count entered there.
	/// </summary>
	public class StockBranchBinLocationDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockBranchBinLocationDR));

		public StockBranchBinLocationDR(DataRow row) : base(row)
		{
		}

		public StockBranchBinLocationDR(DataSet dataSet) : base(dataSet, "StockBranchBinLocation")
		{
		}

		public int StockBranch { get { return this.GetInt("StockBranch"); } set { this.SetValue("StockBranch", value); } }
		public int BinLocation { get { return this.GetInt("BinLocation"); } set { this.SetValue("BinLocation", value); } }
		public int SortOrder { get { return this.GetInt("SortOrder"); } set { this.SetValue("SortOrder", value); } }
		public decimal StockTakeQuantity { get { return this.GetDecimal("StockTakeQuantity"); } set { this.SetValue("StockTakeQuantity", value); } }
		public bool StockTakeQuantityEntered { get { return this.GetBool("StockTakeQuantityEntered"); } set { this.SetValue("StockTakeQuantityEntered", value); } }
		public bool NewLabelRequired { get { return this.GetBool("NewLabelRequired"); } set { this.SetValue("NewLabelRequired", value); } }

		/// <summary>
		/// A bin allocation whose stock take count is entered belongs to a stock take under way and stays.
		/// </summary>
		public bool CanDelete { get { return !this.StockTakeQuantityEntered; } }
	}
}
