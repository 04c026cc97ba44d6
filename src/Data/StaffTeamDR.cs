/*
 * Wraps one StaffTeam row so that each property reads or writes its named column through the
 * VeldazoDR getters and SetValue. ConstructDataSet builds a stand-alone set that holds one new
 * row, shaped by DBColumnDefinitions.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class StaffTeamDR : VeldazoDR
	{
		/// <summary>
		/// Built once, when the type is first used, by passing this class to
		/// DBColumnDefinition.From. ConstructDataSet lays out its new table from these definitions.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StaffTeamDR));

		public StaffTeamDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Passes the set and the table name StaffTeam to VeldazoDR, which chooses the row within
		/// that table.
		/// </summary>
		public StaffTeamDR(DataSet dataSet) : base(dataSet, "StaffTeam")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public int Department { get { return this.GetInt("Department"); } set { this.SetValue("Department", value); } }
		public int TeamManager { get { return this.GetInt("TeamManager"); } set { this.SetValue("TeamManager", value); } }
		public bool LocalTeam { get { return this.GetBool("LocalTeam"); } set { this.SetValue("LocalTeam", value); } }
		public int EnteredByUser { get { return this.GetInt("EnteredByUser"); } set { this.SetValue("EnteredByUser", value); } }
		public DateTime EnteredDateTime { get { return this.GetDateTime("EnteredDateTime"); } set { this.SetValue("EnteredDateTime", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }

		/// <summary>
		/// A set holding one new, active StaffTeam row, for an edit window to add.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("StaffTeam");
			AddColumnsToTable(table, DBColumnDefinitions);
			// AddColumnsToTable must run first, because NewRow takes its columns from the table as
			// it stands at this moment. The row is wrapped while still detached so that Active can
			// be set before the row is added.
			StaffTeamDR dr = new StaffTeamDR(table.NewRow());
			dr.Active = true;
			// Only here does the row join the table, with Active already true. Every other column
			// keeps whatever NewRow gave it.
			table.Rows.Add(dr.Row);
			dataSet.Tables.Add(table);
			return dataSet;
		}
	}
}
