/*
 * Wraps a security group row and builds the data set an edit window uses for a new group: one
 * group row plus an empty table of the group's links to security roles.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class SecurityGroupDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(SecurityGroupDR));

		public SecurityGroupDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Wraps a row of the set's SecurityGroup table, which the base constructor finds from that
		/// name.
		/// </summary>
		public SecurityGroupDR(DataSet dataSet) : base(dataSet, "SecurityGroup")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }

		/// <summary>
		/// A set holding one new SecurityGroup row and an empty SecurityGroupXSecurityRole table, for an edit window to add.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("SecurityGroup");
			AddColumnsToTable(table, DBColumnDefinitions);
			// The row is added with nothing set, so every column, Active included, starts as
			// NewRow leaves it.
			table.Rows.Add(table.NewRow());
			dataSet.Tables.Add(table);
			DataTable securityGroupXSecurityRoleTable = new DataTable("SecurityGroupXSecurityRole");
			AddColumnsToTable(securityGroupXSecurityRoleTable, SecurityGroupXSecurityRoleDR.DBColumnDefinitions);
			SecurityGroupXSecurityRoleDR.AddNonDBColumnsToTable(securityGroupXSecurityRoleTable);
			dataSet.Tables.Add(securityGroupXSecurityRoleTable);
			return dataSet;
		}
	}
}
