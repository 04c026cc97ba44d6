using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// What the signed-in user may do with a kind of record (create, read, update, delete) and why not; a service hands it
	/// out as a one-row SecurityCrud table (no database table).
	/// </summary>
	public class SecurityCrudDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(SecurityCrudDR));

		public SecurityCrudDR(DataRow row) : base(row)
		{
		}

		public SecurityCrudDR(DataTable table) : base(table.Rows[0])
		{
		}

		public bool Create { get { return this.GetBool("Create"); } set { this.SetValue("Create", value); } }
		public bool Read { get { return this.GetBool("Read"); } set { this.SetValue("Read", value); } }
		public bool Update { get { return this.GetBool("Update"); } set { this.SetValue("Update", value); } }
		public bool Delete { get { return this.GetBool("Delete"); } set { this.SetValue("Delete", value); } }
		public string CreateErrorText { get { return this.GetString("CreateErrorText"); } set { this.SetValue("CreateErrorText", value); } }
		public string ReadErrorText { get { return this.GetString("ReadErrorText"); } set { this.SetValue("ReadErrorText", value); } }
		public string UpdateErrorText { get { return this.GetString("UpdateErrorText"); } set { this.SetValue("UpdateErrorText", value); } }
		public string DeleteErrorText { get { return this.GetString("DeleteErrorText"); } set { this.SetValue("DeleteErrorText", value); } }

		/// <summary>
		/// A one-row SecurityCrud table: reading is open to all; creating, updating and deleting need
		/// the role (0: no role needed).
		/// </summary>
		public static DataTable ConstructTable(int maintenanceSecurityRole, string recordName)
		{
			DataTable table = new DataTable("SecurityCrud");
			AddColumnsToTable(table, DBColumnDefinitions);
			SecurityCrudDR dr = new SecurityCrudDR(table.NewRow());
			bool permitted = maintenanceSecurityRole == 0 || ClientApplicationManager.Instance.DoesUserContainSecurityRole(maintenanceSecurityRole);
			string refused = "You do not hold the security role to change " + recordName;
			dr.Read = true;
			dr.Create = permitted;
			dr.Update = permitted;
			dr.Delete = permitted;
			dr.CreateErrorText = permitted ? "" : refused;
			dr.UpdateErrorText = permitted ? "" : refused;
			dr.DeleteErrorText = permitted ? "" : refused;
			table.Rows.Add(dr.Row);
			// The user's rights come with the record: no change for an edit window to save.
			table.AcceptChanges();
			return table;
		}

		/// <summary>
		/// Throws the table's reason unless its first row permits creating.
		/// </summary>
		public static void CheckCreatePermitted(DataTable table)
		{
			SecurityCrudDR dr = new SecurityCrudDR(table.Rows[0]);
			if (!dr.Create)
			{
				throw new Exception(dr.CreateErrorText);
			}
		}
	}
}
