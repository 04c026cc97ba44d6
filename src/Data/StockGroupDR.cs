/*
 * Wraps one StockGroup row in typed properties that read and write its columns through the base
 * class's getters and setters, so screens can work with a group without naming columns. A group
 * can be wrapped from a single row, from a table or from a set, and ConstructDataSet builds the
 * set for a new group.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A group of stock items: its category, discount group, rebate and year end adjustment.
	/// </summary>
	public class StockGroupDR : VeldazoDR
	{
		/// <summary>
		/// ConstructDataSet builds a new group's set from this list of columns.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockGroupDR));

		public StockGroupDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Only the first row is wrapped, so any other rows are ignored, and an empty table throws.
		/// </summary>
		public StockGroupDR(DataTable table) : base(table.Rows[0])
		{
		}

		public StockGroupDR(DataSet dataSet) : base(dataSet, "StockGroup")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public int StockCategory { get { return this.GetInt("StockCategory"); } set { this.SetValue("StockCategory", value); } }
		public int OverrideDiscountGroup { get { return this.GetInt("OverrideDiscountGroup"); } set { this.SetValue("OverrideDiscountGroup", value); } }
		public int Rebate { get { return this.GetInt("Rebate"); } set { this.SetValue("Rebate", value); } }
		public decimal YearEndAdjustPercent { get { return this.GetDecimal("YearEndAdjustPercent"); } set { this.SetValue("YearEndAdjustPercent", value); } }
		public int PrimaryPayableAccount { get { return this.GetInt("PrimaryPayableAccount"); } set { this.SetValue("PrimaryPayableAccount", value); } }
		public int Audit { get { return this.GetInt("Audit"); } set { this.SetValue("Audit", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		/// <summary>
		/// A set holding one new, unsaved StockGroup row (Oid 0) with every column of the table.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			return RecordDataSet.Construct("StockGroup", DBColumnDefinitions);
		}
	}
}
