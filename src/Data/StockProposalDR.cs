/*
 * Wraps one StockProposal data row with typed properties that read through the base class's
 * GetString, GetInt and GetDecimal and write through SetValue, each keyed by column name. The
 * column list is built once from this type, and ConstructDataSet uses it to make a set holding one
 * new row. That set can then be passed to the DataSet constructor, which hands the same
 * "StockProposal" table name to the base class.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A proposed new stock item, requested by a staff member, before it is made a stock record.
	/// </summary>
	public class StockProposalDR : VeldazoDR
	{
		/// <summary>
		/// Static readonly, so it is computed once, when the class is first used, and is shared by
		/// every caller of ConstructDataSet.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockProposalDR));

		public StockProposalDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// The table name passed here must match the one ConstructDataSet uses, or a constructed
		/// set could not be wrapped by this constructor.
		/// </summary>
		public StockProposalDR(DataSet dataSet) : base(dataSet, "StockProposal")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string DescriptionLineOne { get { return this.GetString("DescriptionLineOne"); } set { this.SetValue("DescriptionLineOne", value); } }
		public string Brand { get { return this.GetString("Brand"); } set { this.SetValue("Brand", value); } }
		public string ManufactureMarking { get { return this.GetString("ManufactureMarking"); } set { this.SetValue("ManufactureMarking", value); } }
		public string UnitDescription { get { return this.GetString("UnitDescription"); } set { this.SetValue("UnitDescription", value); } }
		public string BuyingInstructions { get { return this.GetString("BuyingInstructions"); } set { this.SetValue("BuyingInstructions", value); } }
		public int StockGroup { get { return this.GetInt("StockGroup"); } set { this.SetValue("StockGroup", value); } }
		public int DiscountGroup { get { return this.GetInt("DiscountGroup"); } set { this.SetValue("DiscountGroup", value); } }
		public int Supplier { get { return this.GetInt("Supplier"); } set { this.SetValue("Supplier", value); } }
		/// <summary>
		/// Prices and quantity are decimal, so money and fractional quantities avoid binary
		/// floating-point rounding.
		/// </summary>
		public decimal CostPrice { get { return this.GetDecimal("CostPrice"); } set { this.SetValue("CostPrice", value); } }
		public decimal SellingPrice { get { return this.GetDecimal("SellingPrice"); } set { this.SetValue("SellingPrice", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int BinLocation { get { return this.GetInt("BinLocation"); } set { this.SetValue("BinLocation", value); } }
		public int StockBranchBinLocationSortOrder { get { return this.GetInt("StockBranchBinLocationSortOrder"); } set { this.SetValue("StockBranchBinLocationSortOrder", value); } }
		public decimal Quantity { get { return this.GetDecimal("Quantity"); } set { this.SetValue("Quantity", value); } }
		public int RequestedByStaff { get { return this.GetInt("RequestedByStaff"); } set { this.SetValue("RequestedByStaff", value); } }
		/// <summary>
		/// A set holding one new, unsaved StockProposal row (Oid 0) with every column of the table.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			// Passes the same column list and table name the rest of this class relies on, so
			// every property above has a column in the new row.
			return RecordDataSet.Construct("StockProposal", DBColumnDefinitions);
		}
	}
}
