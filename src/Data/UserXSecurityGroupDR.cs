using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A security group a user belongs to.
	/// </summary>
	public class UserXSecurityGroupDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(UserXSecurityGroupDR));

		public UserXSecurityGroupDR(DataRow row) : base(row)
		{
		}

		public int User { get { return this.GetInt("User"); } set { this.SetValue("User", value); } }
		public int SecurityGroup { get { return this.GetInt("SecurityGroup"); } set { this.SetValue("SecurityGroup", value); } }

		/// <summary>
		/// Adds the display columns that the screens show beside the table's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "SecurityGroupCode", typeof(string));
			AddColumnToTable(table, "SecurityGroupDescription", typeof(string));
		}

		/// <summary>
		/// Points at the securitygroup and copies its code and description for the grid; null clears it.
		/// </summary>
		public void SetSecurityGroup(SecurityGroupDR dr)
		{
			this.SecurityGroup = dr == null ? 0 : dr.Oid;
			this.SetValue("SecurityGroupCode", dr == null ? "" : dr.Code);
			this.SetValue("SecurityGroupDescription", dr == null ? "" : dr.Description);
		}
	}
}
