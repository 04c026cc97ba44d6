/*
 * Wraps one pay row, loaded from a single row or from a data set by the PayDetail table name. Its
 * columns run from the staff member, pay group and period dates, through the tax, student loan,
 * child support, saver and ESCT figures and the holiday and sick days, to net pay and the
 * approval, processing, ledger journal, payslip and direct credit fields. PayDetailLineDR rows
 * point at a pay through their PayDetail int. Every property reads and writes the column of its
 * own name through the base helpers.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// One pay of a staff member for a period: the dates, the totals its lines add up to, holiday figures, who checked and approved it, and when it was processed and posted.
	/// </summary>
	public class PayDetailDR : VeldazoDR
	{
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(PayDetailDR));

		public PayDetailDR(DataRow row) : base(row)
		{
		}

		public PayDetailDR(DataSet dataSet) : base(dataSet, "PayDetail")
		{
		}

		/// <summary>
		/// Staff and PayGroup are int links; ApprovedByStaff further down is a second staff link,
		/// for the approver and not the person being paid.
		/// </summary>
		public int Staff { get { return this.GetInt("Staff"); } set { this.SetValue("Staff", value); } }
		public int PayGroup { get { return this.GetInt("PayGroup"); } set { this.SetValue("PayGroup", value); } }
		public DateTime PeriodEndDate { get { return this.GetDateTime("PeriodEndDate"); } set { this.SetValue("PeriodEndDate", value); } }
		public DateTime PayDate { get { return this.GetDateTime("PayDate"); } set { this.SetValue("PayDate", value); } }
		public DateTime CommencementDate { get { return this.GetDateTime("CommencementDate"); } set { this.SetValue("CommencementDate", value); } }
		public DateTime TerminationDate { get { return this.GetDateTime("TerminationDate"); } set { this.SetValue("TerminationDate", value); } }
		/// <summary>
		/// StandardUnitsInPay is a decimal, while NumberOfPayPeriodsInPay is a whole int count.
		/// </summary>
		public decimal StandardUnitsInPay { get { return this.GetDecimal("StandardUnitsInPay"); } set { this.SetValue("StandardUnitsInPay", value); } }
		public int NumberOfPayPeriodsInPay { get { return this.GetInt("NumberOfPayPeriodsInPay"); } set { this.SetValue("NumberOfPayPeriodsInPay", value); } }
		/// <summary>
		/// ExtraIndicator is stored as an int and cast to enumPayExtraIndicator on read, so a
		/// stored number that matches no member still casts without error; the setter writes the
		/// member's int value.
		/// </summary>
		public enumPayExtraIndicator ExtraIndicator { get { return (enumPayExtraIndicator)this.GetInt("ExtraIndicator"); } set { this.SetValue("ExtraIndicator", (int)value); } }
		public bool CorrectionPay { get { return this.GetBool("CorrectionPay"); } set { this.SetValue("CorrectionPay", value); } }
		/// <summary>
		/// Gross taxable and PAYE each come as a pair: the plain column and a NonEL column.
		/// </summary>
		public decimal GrossTaxable { get { return this.GetDecimal("GrossTaxable"); } set { this.SetValue("GrossTaxable", value); } }
		public decimal GrossTaxableNonEL { get { return this.GetDecimal("GrossTaxableNonEL"); } set { this.SetValue("GrossTaxableNonEL", value); } }
		public decimal Paye { get { return this.GetDecimal("Paye"); } set { this.SetValue("Paye", value); } }
		public decimal PayeNonEL { get { return this.GetDecimal("PayeNonEL"); } set { this.SetValue("PayeNonEL", value); } }
		/// <summary>
		/// StudentLoan has Borrower and Commissioner columns beside it, and ArrearsCommissioner
		/// follows; all are decimal amounts for this pay.
		/// </summary>
		public decimal StudentLoan { get { return this.GetDecimal("StudentLoan"); } set { this.SetValue("StudentLoan", value); } }
		public decimal StudentLoanBorrower { get { return this.GetDecimal("StudentLoanBorrower"); } set { this.SetValue("StudentLoanBorrower", value); } }
		public decimal StudentLoanCommissioner { get { return this.GetDecimal("StudentLoanCommissioner"); } set { this.SetValue("StudentLoanCommissioner", value); } }
		public decimal ArrearsCommissioner { get { return this.GetDecimal("ArrearsCommissioner"); } set { this.SetValue("ArrearsCommissioner", value); } }
		public decimal ChildSupport { get { return this.GetDecimal("ChildSupport"); } set { this.SetValue("ChildSupport", value); } }
		/// <summary>
		/// KiwiSaver and the other saver each have an employee amount, an employer amount and an
		/// ESCT amount, making six columns in two matching groups.
		/// </summary>
		public decimal EmployeeKiwiSaver { get { return this.GetDecimal("EmployeeKiwiSaver"); } set { this.SetValue("EmployeeKiwiSaver", value); } }
		public decimal EmployerKiwiSaver { get { return this.GetDecimal("EmployerKiwiSaver"); } set { this.SetValue("EmployerKiwiSaver", value); } }
		public decimal KiwiESCT { get { return this.GetDecimal("KiwiESCT"); } set { this.SetValue("KiwiESCT", value); } }
		public decimal EmployeeOtherSaver { get { return this.GetDecimal("EmployeeOtherSaver"); } set { this.SetValue("EmployeeOtherSaver", value); } }
		public decimal EmployerOtherSaver { get { return this.GetDecimal("EmployerOtherSaver"); } set { this.SetValue("EmployerOtherSaver", value); } }
		public decimal OtherESCT { get { return this.GetDecimal("OtherESCT"); } set { this.SetValue("OtherESCT", value); } }
		/// <summary>
		/// HolidayGross is a money amount, while the day columns after it are decimals, so part
		/// days such as 0.5 are kept.
		/// </summary>
		public decimal HolidayGross { get { return this.GetDecimal("HolidayGross"); } set { this.SetValue("HolidayGross", value); } }
		public decimal HolidayDaysTaken { get { return this.GetDecimal("HolidayDaysTaken"); } set { this.SetValue("HolidayDaysTaken", value); } }
		public decimal SickDaysTaken { get { return this.GetDecimal("SickDaysTaken"); } set { this.SetValue("SickDaysTaken", value); } }
		public decimal HolidayDaysAccrued { get { return this.GetDecimal("HolidayDaysAccrued"); } set { this.SetValue("HolidayDaysAccrued", value); } }
		public decimal HolidayDaysOutstanding { get { return this.GetDecimal("HolidayDaysOutstanding"); } set { this.SetValue("HolidayDaysOutstanding", value); } }
		public decimal HolidayDaysTakenInAdvance { get { return this.GetDecimal("HolidayDaysTakenInAdvance"); } set { this.SetValue("HolidayDaysTakenInAdvance", value); } }
		/// <summary>
		/// EstimatedAnnualIncomeFromLastFourWeeks is stored on the pay as a decimal and is not
		/// worked out in this class.
		/// </summary>
		public decimal EstimatedAnnualIncomeFromLastFourWeeks { get { return this.GetDecimal("EstimatedAnnualIncomeFromLastFourWeeks"); } set { this.SetValue("EstimatedAnnualIncomeFromLastFourWeeks", value); } }
		/// <summary>
		/// NetPay is stored and not computed here; PayItemDR.NetSign gives each item's direction
		/// toward net pay.
		/// </summary>
		public decimal NetPay { get { return this.GetDecimal("NetPay"); } set { this.SetValue("NetPay", value); } }
		public string InternalNotes { get { return this.GetString("InternalNotes"); } set { this.SetValue("InternalNotes", value); } }
		/// <summary>
		/// CheckedByEmployee is a bool, while ApprovedByStaff holds the int of the approving staff
		/// member.
		/// </summary>
		public bool CheckedByEmployee { get { return this.GetBool("CheckedByEmployee"); } set { this.SetValue("CheckedByEmployee", value); } }
		public int ApprovedByStaff { get { return this.GetInt("ApprovedByStaff"); } set { this.SetValue("ApprovedByStaff", value); } }
		/// <summary>
		/// ProcessedDateTime, GeneralLedgerJournal, PayslipSent and DirectCreditDateTime record
		/// processing, the ledger journal, the payslip and the direct credit; nothing in this class
		/// sets them.
		/// </summary>
		public DateTime ProcessedDateTime { get { return this.GetDateTime("ProcessedDateTime"); } set { this.SetValue("ProcessedDateTime", value); } }
		public int GeneralLedgerJournal { get { return this.GetInt("GeneralLedgerJournal"); } set { this.SetValue("GeneralLedgerJournal", value); } }
		public bool PayslipSent { get { return this.GetBool("PayslipSent"); } set { this.SetValue("PayslipSent", value); } }
		public DateTime DirectCreditDateTime { get { return this.GetDateTime("DirectCreditDateTime"); } set { this.SetValue("DirectCreditDateTime", value); } }
	}
}
