using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// An account a user may act for.
	/// </summary>
	public class UserXAccountDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(UserXAccountDR));

		public UserXAccountDR(DataRow row) : base(row)
		{
		}

		public int User { get { return this.GetInt("User"); } set { this.SetValue("User", value); } }
		public int Account { get { return this.GetInt("Account"); } set { this.SetValue("Account", value); } }

		/// <summary>
		/// Adds the display columns that the screens show beside the table's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "AccountCode", typeof(string));
			AddColumnToTable(table, "AccountDescription", typeof(string));
		}
	}
}
