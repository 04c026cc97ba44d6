/*
 * Wraps one StockBranch row with typed properties, each reading or writing its named column
 * through the VeldazoDR getters and SetValue. The properties neither compute nor cross-check
 * values. OnHand, ReorderLevel, MaximumQuantity and the average-cost bounds can each hold any
 * decimal the caller writes, whatever the others hold.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A stock item at one branch: its quantities, average cost and stock take state.
	/// </summary>
	public class StockBranchDR : VeldazoDR
	{
		/// <summary>
		/// Column definitions are taken once from this class by DBColumnDefinition.From, as for the
		/// other row types here.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockBranchDR));

		public StockBranchDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Passes the set and the table name StockBranch to VeldazoDR, which chooses the row within
		/// that table.
		/// </summary>
		public StockBranchDR(DataSet dataSet) : base(dataSet, "StockBranch")
		{
		}

		/// <summary>
		/// Stock and Branch are plain int columns. Nothing in this class looks them up or checks
		/// that they refer to existing rows.
		/// </summary>
		public int Stock { get { return this.GetInt("Stock"); } set { this.SetValue("Stock", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public decimal OnHand { get { return this.GetDecimal("OnHand"); } set { this.SetValue("OnHand", value); } }
		public decimal CurrentAverageCost { get { return this.GetDecimal("CurrentAverageCost"); } set { this.SetValue("CurrentAverageCost", value); } }
		public decimal MinCurrentAverageCost { get { return this.GetDecimal("MinCurrentAverageCost"); } set { this.SetValue("MinCurrentAverageCost", value); } }
		public decimal MaxCurrentAverageCost { get { return this.GetDecimal("MaxCurrentAverageCost"); } set { this.SetValue("MaxCurrentAverageCost", value); } }
		public decimal ReasonableCostPrice { get { return this.GetDecimal("ReasonableCostPrice"); } set { this.SetValue("ReasonableCostPrice", value); } }
		public decimal ReorderLevel { get { return this.GetDecimal("ReorderLevel"); } set { this.SetValue("ReorderLevel", value); } }
		public decimal ReorderQuantity { get { return this.GetDecimal("ReorderQuantity"); } set { this.SetValue("ReorderQuantity", value); } }
		public decimal MaximumQuantity { get { return this.GetDecimal("MaximumQuantity"); } set { this.SetValue("MaximumQuantity", value); } }
		public decimal OnOrderQuantity { get { return this.GetDecimal("OnOrderQuantity"); } set { this.SetValue("OnOrderQuantity", value); } }
		public decimal ShouldOrderQuantity { get { return this.GetDecimal("ShouldOrderQuantity"); } set { this.SetValue("ShouldOrderQuantity", value); } }
		/// <summary>
		/// The stock take columns are stored independently. Writing StockTake does not change
		/// StockTakeExpectedQuantity or LastStockTakeDateTime.
		/// </summary>
		public int StockTake { get { return this.GetInt("StockTake"); } set { this.SetValue("StockTake", value); } }
		public decimal StockTakeExpectedQuantity { get { return this.GetDecimal("StockTakeExpectedQuantity"); } set { this.SetValue("StockTakeExpectedQuantity", value); } }
		public DateTime LastStockTakeDateTime { get { return this.GetDateTime("LastStockTakeDateTime"); } set { this.SetValue("LastStockTakeDateTime", value); } }
		/// <summary>
		/// StockCode has a getter only, so callers can read the column through this class but
		/// cannot write it.
		/// </summary>
		public string StockCode { get { return this.GetString("StockCode"); } }
	}
}
