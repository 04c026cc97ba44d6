using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A stock item's movements at a branch in one general ledger month.
	/// </summary>
	public class StockBranchMonthDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockBranchMonthDR));

		public StockBranchMonthDR(DataRow row) : base(row)
		{
		}

		public StockBranchMonthDR(DataSet dataSet) : base(dataSet, "StockBranchMonth")
		{
		}

		public int StockBranch { get { return this.GetInt("StockBranch"); } set { this.SetValue("StockBranch", value); } }
		public DateTime GLMonthEndDate { get { return this.GetDateTime("GLMonthEndDate"); } set { this.SetValue("GLMonthEndDate", value); } }
		public decimal OpeningQuantity { get { return this.GetDecimal("OpeningQuantity"); } set { this.SetValue("OpeningQuantity", value); } }
		public decimal ChangedQuantity { get { return this.GetDecimal("ChangedQuantity"); } set { this.SetValue("ChangedQuantity", value); } }
		public decimal ClosingQuantity { get { return this.GetDecimal("ClosingQuantity"); } set { this.SetValue("ClosingQuantity", value); } }
		public decimal MonthEndAverageCost { get { return this.GetDecimal("MonthEndAverageCost"); } set { this.SetValue("MonthEndAverageCost", value); } }
	}
}
