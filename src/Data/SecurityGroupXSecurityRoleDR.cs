using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A security role that a security group gives.
	/// </summary>
	public class SecurityGroupXSecurityRoleDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(SecurityGroupXSecurityRoleDR));

		public SecurityGroupXSecurityRoleDR(DataRow row) : base(row)
		{
		}

		public int SecurityGroup { get { return this.GetInt("SecurityGroup"); } set { this.SetValue("SecurityGroup", value); } }
		public int SecurityRole { get { return this.GetInt("SecurityRole"); } set { this.SetValue("SecurityRole", value); } }

		/// <summary>
		/// Adds the display columns that the screens show beside the table's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "SecurityRoleCode", typeof(string));
			AddColumnToTable(table, "SecurityRoleDescription", typeof(string));
		}

		/// <summary>
		/// Points at the securityrole and copies its code and description for the grid; null clears it.
		/// </summary>
		public void SetSecurityRole(SecurityRoleDR dr)
		{
			this.SecurityRole = dr == null ? 0 : dr.Oid;
			this.SetValue("SecurityRoleCode", dr == null ? "" : dr.Code);
			this.SetValue("SecurityRoleDescription", dr == null ? "" : dr.Description);
		}
	}
}
