using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A security role given to a user.
	/// </summary>
	public class UserXSecurityRoleDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(UserXSecurityRoleDR));

		public UserXSecurityRoleDR(DataRow row) : base(row)
		{
		}

		public int User { get { return this.GetInt("User"); } set { this.SetValue("User", value); } }
		public int SecurityRole { get { return this.GetInt("SecurityRole"); } set { this.SetValue("SecurityRole", value); } }

		/// <summary>
		/// Adds the display columns that the screens show beside the table's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "SecurityRoleCode", typeof(string));
			AddColumnToTable(table, "SecurityRoleDescription", typeof(string));
		}
	}
}
