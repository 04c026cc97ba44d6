/*
 * Wraps one StockBranchMonth row: a branch stock reference, a month end date and that month's
 * decimal quantities and average cost. Each property reads or writes its column by name through
 * the VeldazoDR helpers.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A stock item's movements at a branch in one general ledger month.
	/// </summary>
	public class StockBranchMonthDR : VeldazoDR
	{
		/// <summary>
		/// Column definitions are taken once from this class by DBColumnDefinition.From.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockBranchMonthDR));

		public StockBranchMonthDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Passes the set and the table name StockBranchMonth to VeldazoDR, which chooses the row
		/// within that table.
		/// </summary>
		public StockBranchMonthDR(DataSet dataSet) : base(dataSet, "StockBranchMonth")
		{
		}

		public int StockBranch { get { return this.GetInt("StockBranch"); } set { this.SetValue("StockBranch", value); } }
		public DateTime GLMonthEndDate { get { return this.GetDateTime("GLMonthEndDate"); } set { this.SetValue("GLMonthEndDate", value); } }
		/// <summary>
		/// The quantities are decimals, so fractional units can be stored. This class never adds or
		/// nets them, so ChangedQuantity holds only what was last written to it.
		/// </summary>
		public decimal ReceivedInQuantity { get { return this.GetDecimal("ReceivedInQuantity"); } set { this.SetValue("ReceivedInQuantity", value); } }
		public decimal InvoicedQuantity { get { return this.GetDecimal("InvoicedQuantity"); } set { this.SetValue("InvoicedQuantity", value); } }
		public decimal TransferInQuantity { get { return this.GetDecimal("TransferInQuantity"); } set { this.SetValue("TransferInQuantity", value); } }
		public decimal TransferOutQuantity { get { return this.GetDecimal("TransferOutQuantity"); } set { this.SetValue("TransferOutQuantity", value); } }
		public decimal AdjustedQuantity { get { return this.GetDecimal("AdjustedQuantity"); } set { this.SetValue("AdjustedQuantity", value); } }
		public decimal ChangedQuantity { get { return this.GetDecimal("ChangedQuantity"); } set { this.SetValue("ChangedQuantity", value); } }
		public decimal MonthEndAverageCost { get { return this.GetDecimal("MonthEndAverageCost"); } set { this.SetValue("MonthEndAverageCost", value); } }
	}
}
