using System;
using System.Collections.Generic;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A branch a staff member may report on.
	/// </summary>
	public class StaffReportingBranchDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StaffReportingBranchDR));

		public StaffReportingBranchDR(DataRow row) : base(row)
		{
		}

		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }

		/// <summary>
		/// Adds the display columns that the screens show beside the table's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "BranchCode", typeof(string));
			AddColumnToTable(table, "BranchDescription", typeof(string));
		}

		/// <summary>
		/// Points at the branch and copies its code and description for the grid; null clears it.
		/// </summary>
		public void SetBranch(BranchDR dr)
		{
			this.Branch = dr == null ? 0 : dr.Oid;
			this.SetValue("BranchCode", dr == null ? "" : dr.Code);
			this.SetValue("BranchDescription", dr == null ? "" : dr.Description);
		}

		/// <summary>
		/// The SQL condition that keeps a query to the branches of the staff member's table (input or
		/// reporting branches): " AND Branch.Oid IN (…) ", or no branch at all when the table is empty.
		/// </summary>
		public static string GetStaffBranchSelectionRestriction(DataTable staffBranchTable)
		{
			List<string> oids = new List<string>();
			foreach (DataRow row in staffBranchTable.Rows)
			{
				if (row.RowState != DataRowState.Deleted && row["Branch"] != DBNull.Value)
				{
					oids.Add(Convert.ToInt32(row["Branch"]).ToString());
				}
			}
			return oids.Count == 0 ? " AND 1 = 0 " : " AND Branch.Oid IN (" + string.Join(",", oids.ToArray()) + ") ";
		}
	}
}
