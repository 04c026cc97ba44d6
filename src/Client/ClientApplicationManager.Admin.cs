using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The signed-in staff member's branches: which branches it may enter transactions for and report on.
	/// </summary>
	public partial class ClientApplicationManager
	{
		private bool IsBranchInTable(DataTable staffBranchTable, int branchOid)
		{
			foreach (DataRow row in staffBranchTable.Rows)
			{
				if (row["Branch"] != DBNull.Value && Convert.ToInt32(row["Branch"]) == branchOid)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Throws unless the staff member may enter transactions for the branch.
		/// </summary>
		public void CheckStaffHasBranchInputAccess(int branchOid)
		{
			if (!this.IsBranchInTable(this.StaffInputBranchDT, branchOid))
			{
				string code = this.Factory.GetCommonService().GetStringFromSql("SELECT Code FROM Branch WHERE Oid = @p0", branchOid);
				throw new Exception("You may not enter transactions for the branch " + (code.Length > 0 ? code : branchOid.ToString()));
			}
		}

		/// <summary>
		/// The SQL condition that keeps a report to the branches the staff member reports on: the
		/// column (say "AND Account.Branch ") equal to the branch chosen, which must be one of them,
		/// or within all of them when none is chosen.
		/// </summary>
		public string GetStaffReportingBranchWhereClause(string columnPrefix, int branchOid)
		{
			if (branchOid > 0)
			{
				if (!this.IsBranchInTable(this.StaffReportingBranchDT, branchOid))
				{
					throw new Exception("You may not report on the branch chosen");
				}
				return columnPrefix + " = " + branchOid + " ";
			}
			string oids = "";
			foreach (DataRow row in this.StaffReportingBranchDT.Rows)
			{
				if (row["Branch"] != DBNull.Value)
				{
					oids += (oids.Length > 0 ? "," : "") + Convert.ToInt32(row["Branch"]);
				}
			}
			return columnPrefix + " IN (" + (oids.Length > 0 ? oids : "0") + ") ";
		}

		/// <summary>
		/// The branch new work of the day goes to: the staff member's own branch where it may enter
		/// transactions there, else the first branch it may enter transactions for.
		/// </summary>
		public int GetFirstBranchForDay
		{
			get
			{
				if (this.StaffBranchOid > 0 && (this.StaffInputBranchDT.Rows.Count == 0 || this.IsBranchInTable(this.StaffInputBranchDT, this.StaffBranchOid)))
				{
					return this.StaffBranchOid;
				}
				foreach (DataRow row in this.StaffInputBranchDT.Rows)
				{
					if (row["Branch"] != DBNull.Value)
					{
						return Convert.ToInt32(row["Branch"]);
					}
				}
				return this.StaffBranchOid;
			}
		}
	}
}
