/*
 * Wraps the payroll settings row, loaded from a single row or from a data set by the PayManager
 * table name. Most of its columns hold the int of a security role for one payroll task:
 * maintaining staff, groups, items and standards; creating, editing, processing and posting pays;
 * and communications and reports. The rest name the cash book bank account, the staff member for
 * IRD, and whether payslips are emailed when pays are processed. Every property reads and writes
 * the column of its own name through the base helpers.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The payroll settings row: security roles, the bank account pays are paid from, the IRD contact and the payslip option.
	/// </summary>
	public class PayManagerDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayManagerDR));

		public PayManagerDR(DataRow row) : base(row)
		{
		}

		public PayManagerDR(DataSet dataSet) : base(dataSet, "PayManager")
		{
		}

		public int StaffMaintenanceSecurityRole { get { return this.GetInt("StaffMaintenanceSecurityRole"); } set { this.SetValue("StaffMaintenanceSecurityRole", value); } }
		public int PayGroupMaintenanceSecurityRole { get { return this.GetInt("PayGroupMaintenanceSecurityRole"); } set { this.SetValue("PayGroupMaintenanceSecurityRole", value); } }
		public int PayItemMaintenanceSecurityRole { get { return this.GetInt("PayItemMaintenanceSecurityRole"); } set { this.SetValue("PayItemMaintenanceSecurityRole", value); } }
		public int PayStandardMaintenanceSecurityRole { get { return this.GetInt("PayStandardMaintenanceSecurityRole"); } set { this.SetValue("PayStandardMaintenanceSecurityRole", value); } }
		public int PayDetailCreateSecurityRole { get { return this.GetInt("PayDetailCreateSecurityRole"); } set { this.SetValue("PayDetailCreateSecurityRole", value); } }
		/// <summary>
		/// Pay editing has three roles, for level one items, level two items and full maintenance;
		/// PayItemDR has an AccessLevel per item, but no code here ties a level to a role.
		/// </summary>
		public int PayDetailLevelOneItemMaintenanceSecurityRole { get { return this.GetInt("PayDetailLevelOneItemMaintenanceSecurityRole"); } set { this.SetValue("PayDetailLevelOneItemMaintenanceSecurityRole", value); } }
		public int PayDetailLevelTwoItemMaintenanceSecurityRole { get { return this.GetInt("PayDetailLevelTwoItemMaintenanceSecurityRole"); } set { this.SetValue("PayDetailLevelTwoItemMaintenanceSecurityRole", value); } }
		public int PayDetailFullMaintenanceSecurityRole { get { return this.GetInt("PayDetailFullMaintenanceSecurityRole"); } set { this.SetValue("PayDetailFullMaintenanceSecurityRole", value); } }
		/// <summary>
		/// Processing and posting share one role instead of having one each.
		/// </summary>
		public int PayDetailProcessAndPostSecurityRole { get { return this.GetInt("PayDetailProcessAndPostSecurityRole"); } set { this.SetValue("PayDetailProcessAndPostSecurityRole", value); } }
		public int PayMaintainCommunicationSecurityRole { get { return this.GetInt("PayMaintainCommunicationSecurityRole"); } set { this.SetValue("PayMaintainCommunicationSecurityRole", value); } }
		public int ReportSecurityRole { get { return this.GetInt("ReportSecurityRole"); } set { this.SetValue("ReportSecurityRole", value); } }
		public int CashBookBankAccount { get { return this.GetInt("CashBookBankAccount"); } set { this.SetValue("CashBookBankAccount", value); } }
		/// <summary>
		/// IRDStaff holds the int of a staff member, not a role like the columns above it.
		/// </summary>
		public int IRDStaff { get { return this.GetInt("IRDStaff"); } set { this.SetValue("IRDStaff", value); } }
		public bool EmailPayslipsWhenProcessingPays { get { return this.GetBool("EmailPayslipsWhenProcessingPays"); } set { this.SetValue("EmailPayslipsWhenProcessingPays", value); } }
	}
}
