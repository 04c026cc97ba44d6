/*
 * Wraps one staff member's row with typed access to names, branch, team, dates, contact point
 * fields, pay fields and an audit value, each read and written through the base class's getters
 * and SetValue. ConstructDataSet builds the set an edit window starts from for a new member: one
 * staff row with starting values, plus empty ContactPoint, StaffInputBranch and
 * StaffReportingBranch tables. GetEmailAddress reads a column that has no property of its own, and
 * the static overload wraps the set's Staff row first.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A staff member: name, branch and team, contact points, dates, and the pay details the payroll keeps.
	/// </summary>
	public partial class StaffDR : VeldazoDR
	{
		/// <summary>
		/// Column layout built once per type by DBColumnDefinition.From and shared by all
		/// instances; ConstructDataSet lays out the Staff table from it.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StaffDR));

		public StaffDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Wraps a row of the set's Staff table, which the base constructor finds from that name;
		/// the static GetEmailAddress goes through this constructor.
		/// </summary>
		public StaffDR(DataSet dataSet) : base(dataSet, "Staff")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		/// <summary>
		/// Description is its own column, separate from the name parts below; nothing here builds
		/// it from them.
		/// </summary>
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public string GivenName { get { return this.GetString("GivenName"); } set { this.SetValue("GivenName", value); } }
		public string MiddleNames { get { return this.GetString("MiddleNames"); } set { this.SetValue("MiddleNames", value); } }
		public string FamilyName { get { return this.GetString("FamilyName"); } set { this.SetValue("FamilyName", value); } }
		public int Branch { get { return this.GetInt("Branch"); } set { this.SetValue("Branch", value); } }
		public int StaffTeam { get { return this.GetInt("StaffTeam"); } set { this.SetValue("StaffTeam", value); } }
		public DateTime BirthDate { get { return this.GetDateTime("BirthDate"); } set { this.SetValue("BirthDate", value); } }
		public DateTime CommencementDate { get { return this.GetDateTime("CommencementDate"); } set { this.SetValue("CommencementDate", value); } }
		public DateTime RetirementDate { get { return this.GetDateTime("RetirementDate"); } set { this.SetValue("RetirementDate", value); } }
		public string TaxDepartmentNo { get { return this.GetString("TaxDepartmentNo"); } set { this.SetValue("TaxDepartmentNo", value); } }
		public string Notes { get { return this.GetString("Notes"); } set { this.SetValue("Notes", value); } }
		public string EmailSignature { get { return this.GetString("EmailSignature"); } set { this.SetValue("EmailSignature", value); } }
		/// <summary>
		/// Each kind of contact point is held as an int. These values are not checked here against
		/// the ContactPoint table in the set.
		/// </summary>
		public int ActualAddressContactPoint { get { return this.GetInt("ActualAddressContactPoint"); } set { this.SetValue("ActualAddressContactPoint", value); } }
		public int PostalAddressContactPoint { get { return this.GetInt("PostalAddressContactPoint"); } set { this.SetValue("PostalAddressContactPoint", value); } }
		public int HomePhoneContactPoint { get { return this.GetInt("HomePhoneContactPoint"); } set { this.SetValue("HomePhoneContactPoint", value); } }
		public int WorkPhoneContactPoint { get { return this.GetInt("WorkPhoneContactPoint"); } set { this.SetValue("WorkPhoneContactPoint", value); } }
		public int MobilePhoneContactPoint { get { return this.GetInt("MobilePhoneContactPoint"); } set { this.SetValue("MobilePhoneContactPoint", value); } }
		public int FaxContactPoint { get { return this.GetInt("FaxContactPoint"); } set { this.SetValue("FaxContactPoint", value); } }
		public int EmailContactPoint { get { return this.GetInt("EmailContactPoint"); } set { this.SetValue("EmailContactPoint", value); } }
		public int PreferredTransportContactPoint { get { return this.GetInt("PreferredTransportContactPoint"); } set { this.SetValue("PreferredTransportContactPoint", value); } }
		public int PaySlipContactPoint { get { return this.GetInt("PaySlipContactPoint"); } set { this.SetValue("PaySlipContactPoint", value); } }
		public int PayGroup { get { return this.GetInt("PayGroup"); } set { this.SetValue("PayGroup", value); } }
		public int PayApprovalStaff { get { return this.GetInt("PayApprovalStaff"); } set { this.SetValue("PayApprovalStaff", value); } }
		/// <summary>
		/// The pay figures are plain stored decimals and dates. No payroll arithmetic happens in
		/// this class, and the setters store values as given.
		/// </summary>
		public decimal PayStandardRate { get { return this.GetDecimal("PayStandardRate"); } set { this.SetValue("PayStandardRate", value); } }
		public decimal PayStandardUnitsPerDay { get { return this.GetDecimal("PayStandardUnitsPerDay"); } set { this.SetValue("PayStandardUnitsPerDay", value); } }
		public DateTime PayTerminationDate { get { return this.GetDateTime("PayTerminationDate"); } set { this.SetValue("PayTerminationDate", value); } }
		public DateTime PayTaxYearEndDate { get { return this.GetDateTime("PayTaxYearEndDate"); } set { this.SetValue("PayTaxYearEndDate", value); } }
		public DateTime PayHolidayAnniversaryDate { get { return this.GetDateTime("PayHolidayAnniversaryDate"); } set { this.SetValue("PayHolidayAnniversaryDate", value); } }
		public decimal PayHolidayDaysPerYear { get { return this.GetDecimal("PayHolidayDaysPerYear"); } set { this.SetValue("PayHolidayDaysPerYear", value); } }
		public decimal PayHolidayDaysOutstanding { get { return this.GetDecimal("PayHolidayDaysOutstanding"); } set { this.SetValue("PayHolidayDaysOutstanding", value); } }
		public decimal PayHolidayDaysTakenInAdvance { get { return this.GetDecimal("PayHolidayDaysTakenInAdvance"); } set { this.SetValue("PayHolidayDaysTakenInAdvance", value); } }
		public decimal PayHolidayAmountPaidInAdvance { get { return this.GetDecimal("PayHolidayAmountPaidInAdvance"); } set { this.SetValue("PayHolidayAmountPaidInAdvance", value); } }
		public decimal PayHolidayGrossTaxableThisYear { get { return this.GetDecimal("PayHolidayGrossTaxableThisYear"); } set { this.SetValue("PayHolidayGrossTaxableThisYear", value); } }
		public decimal PayHolidayGrossTaxableLastYear { get { return this.GetDecimal("PayHolidayGrossTaxableLastYear"); } set { this.SetValue("PayHolidayGrossTaxableLastYear", value); } }
		public decimal PayHolidayUnitsWorkedThisYear { get { return this.GetDecimal("PayHolidayUnitsWorkedThisYear"); } set { this.SetValue("PayHolidayUnitsWorkedThisYear", value); } }
		public decimal PayHolidayUnitsWorkedLastYear { get { return this.GetDecimal("PayHolidayUnitsWorkedLastYear"); } set { this.SetValue("PayHolidayUnitsWorkedLastYear", value); } }
		public DateTime PaySickAnniversaryDate { get { return this.GetDateTime("PaySickAnniversaryDate"); } set { this.SetValue("PaySickAnniversaryDate", value); } }
		public decimal PaySickDaysPerYear { get { return this.GetDecimal("PaySickDaysPerYear"); } set { this.SetValue("PaySickDaysPerYear", value); } }
		public decimal PaySickDaysOutstanding { get { return this.GetDecimal("PaySickDaysOutstanding"); } set { this.SetValue("PaySickDaysOutstanding", value); } }
		public decimal PaySickDaysTakenThisYear { get { return this.GetDecimal("PaySickDaysTakenThisYear"); } set { this.SetValue("PaySickDaysTakenThisYear", value); } }
		public decimal PayAlternateDaysOutstanding { get { return this.GetDecimal("PayAlternateDaysOutstanding"); } set { this.SetValue("PayAlternateDaysOutstanding", value); } }
		public decimal PayBereavmentDaysTaken { get { return this.GetDecimal("PayBereavmentDaysTaken"); } set { this.SetValue("PayBereavmentDaysTaken", value); } }
		public decimal PayLongServiceDays { get { return this.GetDecimal("PayLongServiceDays"); } set { this.SetValue("PayLongServiceDays", value); } }
		public decimal PayLongServiceDaysOutstanding { get { return this.GetDecimal("PayLongServiceDaysOutstanding"); } set { this.SetValue("PayLongServiceDaysOutstanding", value); } }
		public DateTime PayLongServiceLastDate { get { return this.GetDateTime("PayLongServiceLastDate"); } set { this.SetValue("PayLongServiceLastDate", value); } }
		public DateTime PayLongServiceNextDate { get { return this.GetDateTime("PayLongServiceNextDate"); } set { this.SetValue("PayLongServiceNextDate", value); } }
		/// <summary>
		/// The this-year and last-year columns are stored as given; nothing here moves one into the
		/// other.
		/// </summary>
		public decimal PayGrossTaxable31MarThisYear { get { return this.GetDecimal("PayGrossTaxable31MarThisYear"); } set { this.SetValue("PayGrossTaxable31MarThisYear", value); } }
		public decimal PayGrossTaxable31MarLastYear { get { return this.GetDecimal("PayGrossTaxable31MarLastYear"); } set { this.SetValue("PayGrossTaxable31MarLastYear", value); } }
		public decimal PayEmployerSuper31MarThisYear { get { return this.GetDecimal("PayEmployerSuper31MarThisYear"); } set { this.SetValue("PayEmployerSuper31MarThisYear", value); } }
		public decimal PayEmployerSuper31MarLastYear { get { return this.GetDecimal("PayEmployerSuper31MarLastYear"); } set { this.SetValue("PayEmployerSuper31MarLastYear", value); } }
		public decimal PayArrearsCommissionerRemainingAmount { get { return this.GetDecimal("PayArrearsCommissionerRemainingAmount"); } set { this.SetValue("PayArrearsCommissionerRemainingAmount", value); } }
		public decimal PayStudentLoanCommissionerRemainingAmount { get { return this.GetDecimal("PayStudentLoanCommissionerRemainingAmount"); } set { this.SetValue("PayStudentLoanCommissionerRemainingAmount", value); } }
		/// <summary>
		/// Stored as an int; this class does not read it.
		/// </summary>
		public int Audit { get { return this.GetInt("Audit"); } set { this.SetValue("Audit", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }

		/// <summary>
		/// A set holding one new active staff member and the empty ContactPoint, StaffInputBranch and
		/// StaffReportingBranch tables, for the edit window to add.
		/// </summary>
		public static DataSet ConstructDataSet()
		{
			DataSet dataSet = new DataSet();
			DataTable table = new DataTable("Staff");
			AddColumnsToTable(table, DBColumnDefinitions);
			// A new member starts active, with Code NEW and Description New, set on the detached
			// row before it is added. All other columns, Oid included, stay as NewRow gives them;
			// unlike a new sales quote, Oid is not set to -1.
			StaffDR dr = new StaffDR(table.NewRow());
			dr.Active = true;
			dr.Code = "NEW";
			dr.Description = "New";
			table.Rows.Add(dr.Row);
			dataSet.Tables.Add(table);
			DataTable contactPoints = new DataTable("ContactPoint");
			// The contact point table gets both its DB columns and its extra columns, ready for
			// ContactPointDR rows.
			AddColumnsToTable(contactPoints, ContactPointDR.DBColumnDefinitions);
			ContactPointDR.AddNonDBColumnsToTable(contactPoints);
			dataSet.Tables.Add(contactPoints);
			// Both branch tables are built from StaffInputBranchDR's definitions and extra
			// columns, so StaffReportingBranch has the same columns as StaffInputBranch and
			// differs only in its table name.
			foreach (string tableName in new string[] { "StaffInputBranch", "StaffReportingBranch" })
			{
				DataTable branches = new DataTable(tableName);
				AddColumnsToTable(branches, StaffInputBranchDR.DBColumnDefinitions);
				StaffInputBranchDR.AddNonDBColumnsToTable(branches);
				dataSet.Tables.Add(branches);
			}
			// The set holds its tables in this order: Staff, ContactPoint, StaffInputBranch,
			// StaffReportingBranch.
			return dataSet;
		}

		/// <summary>
		/// The staff member's e-mail address, read with the record (the EmailAddress column that the
		/// staff data set joins from the e-mail contact point).
		/// </summary>
		public string GetEmailAddress()
		{
			// EmailAddress is not among this class's properties, and ConstructDataSet adds no such
			// column, so this gives an address only for a row whose table was loaded with that
			// column.
			return this.GetString("EmailAddress");
		}

		public static string GetEmailAddress(DataSet dataSet)
		{
			// Static overload for callers holding only the set: it wraps the set's Staff row
			// through the DataSet constructor, then reads the same column.
			return new StaffDR(dataSet).GetEmailAddress();
		}
	}
}
