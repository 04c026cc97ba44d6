using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Who a report list goes to: a staff member (at the staff member's e-mail) or an e-mail contact point, optionally for
	/// one branch.
	/// </summary>
	public class ReportListRecipientDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(ReportListRecipientDR));

		public ReportListRecipientDR(DataRow row) : base(row)
		{
		}

		public int ReportList { get { return this.GetInt("ReportList"); } set { this.SetValue("ReportList", value); } }
		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }
		public int ContactPoint { get { return this.GetInt("ContactPoint"); } set { this.SetValue("ContactPoint", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }

		/// <summary>
		/// Adds the display columns that the screens show beside the table's own.
		/// </summary>
		public static void AddNonDBColumnsToTable(DataTable table)
		{
			AddColumnToTable(table, "StaffDescription", typeof(string));
			AddColumnToTable(table, "ContactPointAddress", typeof(string));
			AddColumnToTable(table, "BranchCode", typeof(string));
		}

		public void SetStaff(StaffDR dr)
		{
			this.Staff = dr == null ? 0 : dr.Oid;
			this.SetValue("StaffDescription", dr == null ? "" : dr.Description);
		}

		public void SetContactPoint(ContactPointDR dr)
		{
			this.ContactPoint = dr == null ? 0 : dr.Oid;
			this.SetValue("ContactPointAddress", dr == null ? "" : dr.DeliveryAddress);
		}

		public void SetBranch(BranchDR dr)
		{
			this.Branch = dr == null ? 0 : dr.Oid;
			this.SetValue("BranchCode", dr == null ? "" : dr.Code);
		}
	}
}
