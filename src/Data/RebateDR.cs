/*
 * Wraps a rebate row with typed properties and can build a fresh one-row set for entering a new
 * rebate.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class RebateDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(RebateDR));

		public RebateDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Takes the table's first row, which suits the single-row table that ConstructDataSet
		/// builds; an empty table throws.
		/// </summary>
		public RebateDR(DataTable table) : base(table.Rows[0])
		{
		}

		public RebateDR(DataSet dataSet) : base(dataSet, "Rebate")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
		public bool PublicBrowseAndLookup { get { return this.GetBool("PublicBrowseAndLookup"); } set { this.SetValue("PublicBrowseAndLookup", value); } }
		public decimal RebatePercent { get { return this.GetDecimal("RebatePercent"); } set { this.SetValue("RebatePercent", value); } }

		/// <summary>
		/// A set holding one new row of the table, its columns and the display columns.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("Rebate");
			AddColumnsToTable(table, DBColumnDefinitions);
			// The row is added before the table joins the set. This leaves exactly one row in the
			// Added state, which the properties can write into at once.
			table.Rows.Add(table.NewRow());
			dataSet.Tables.Add(table);
			return dataSet;
		}
	}
}
