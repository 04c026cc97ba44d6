namespace Veldazo
{
	// The enums of the Payroll module; each is stored as an int column.

	/// <summary>
	/// How a pay item's line works out its amount (PayItem.CalcMethod). Lines are worked out in the
	/// pay items' sort order, so a tax or contribution line sees the gross and net the earlier lines
	/// built up. The older upper-case names are further methods of their own.
	/// </summary>
	public enum enumPayItemCalcMethod
	{
		// No amount: the line only carries its quantity (e.g. days of leave noted).
		None = 0,
		// Quantity times rate, taxed earnings.
		Fixed = 1,
		CashTaxEarnExactRate = 2,
		// Quantity times rate, earnings not taxed (reimbursements, allowances).
		CashEarnExactRate = 3,
		UntaxedEarnAmount = 4,
		// The rate times the standard units in the pay (normal hours), not taxed.
		UntaxedEarnAmountNormalHours = 5,
		// Quantity times rate taken off the net pay.
		CashDeductExactRate = 6,
		UntaxedDeductAmount = 7,
		// The rate times the standard units in the pay, taken off the net pay.
		UntaxedDeductAmountNormalHours = 8,
		// Holiday pay: days (the quantity; on termination the days outstanding and accrued) at the
		// staff member's daily rate.
		Holidays = 9,
		// PAYE on the gross taxable, by the tax code in the line's reference (M, ME, S, SH, ST, SA,
		// ND; an SL code adds the student loan).
		CashTaxEarnLookupQuantityBreakdownNetRange = 10,
		// Contribution (e.g. KiwiSaver): the rate in percent of the gross taken off the net, the
		// secondary rate in percent paid by the employer (less ESCT).
		WithholdingContributionRateNormal = 11,
		// As above, but never more than the net that is left.
		WithholdingContributionRateUsingFormulaXValueAndCarryUntilZeroInRunningNet = 12,
		// As above plus the quantity as a flat fee, never more than the net that is left.
		WithholdingContributionRateAndFlatRandFeeUsingMax = 13,
		// Withholding tax: the secondary rate in percent of the gross plus the quantity as a flat
		// amount, never more than the net that is left.
		WithholdingContributionRateAndFlatRandUsingMax = 14,
		// A payment of quantity times rate to a bank account, out of the net pay.
		CashEarnUIFEmailerEmployeeRateEntry = 15,
		EmailerEmployerRateEntry = 16,
		// The payment of all the net that is left to the staff member's bank account.
		EmailerEmployer = 17,

		// A fixed amount: the rate (times the quantity when one is entered), taxed.
		FIXEDAMOUNT = 101,
		// The staff member's standard rate times the quantity (units), taxed.
		PAYBAND = 102,
		// The rate in percent of the gross taxable so far, taxed.
		PERCENTGROSS = 103,
		// The rate in percent of the net so far, taken off the net.
		PERCENTNET = 104,
		// The rate in percent of the gross less PAYE, taken off the net.
		PERCENTTAXED = 105,
		// Quantity times rate, taxed.
		QUANTITYRATE = 106,
		// The rate times the standard units in the pay, taxed.
		RATEGROSS = 107,
		EMPLOYER_CONTRIBUTION_PAY_PERCENTAGE = 108,
		EMPLOYER_CONTRIBUTION_PAY_PERCENTAGE_AMOUNT = 109,
		WITHHOLDING_TAX_AMOUNT = 110,
		WITHHOLDING_TAX_PERCENTAGE = 111,
		// A loan repayment of quantity times rate to a bank account, out of the net pay.
		DEDUCTION_FROM_BANK_LOAN_AMOUNT = 112,
		// A loan repayment of the rate in percent of the net, to a bank account.
		DEDUCTION_FROM_BANK_LOAN_BALANCE = 113,
		// The payment of all the net that is left to a bank account.
		DEDUCTION_OTHER = 114,
		PAYE_TAX = 115
	}

	/// <summary>
	/// The unit a pay item's quantity is counted in.
	/// </summary>
	public enum enumPayUnit
	{
		None = 0,
		Blank = None,
		NONE = None,
		Hours = 1,
		Days = 2,
		Weeks = 3,
		Each = 4,
		Amount = 5,
		Percentage = 6
	}

	/// <summary>
	/// Where a pay item's line takes its quantity or rate from when the line has none entered.
	/// </summary>
	public enum enumPayItemGet
	{
		None = 0,
		Entered = 1,
		StandardUnitsInPay = 2,
		StaffStandardRate = 3,
		StaffStandardDayRate = 4,
		GrossTaxable = 5,
		Net = 6,
		StaffTimeAndAHalfRate = 7
	}

	/// <summary>
	/// A total of the pay that a line's quantity or amount adds to (PayItem.AddQuantityTo1-3,
	/// AddAmountTo1-3). Net adds to the net pay, NetDeduct takes the amount off it.
	/// </summary>
	public enum enumPayItemAdd
	{
		None = 0,
		GrossTaxable = 1,
		GrossTaxableNonEL = 2,
		Paye = 3,
		PayeNonEL = 4,
		StudentLoan = 5,
		ChildSupport = 6,
		EmployeeKiwiSaver = 7,
		EmployerKiwiSaver = 8,
		KiwiESCT = 9,
		EmployeeOtherSaver = 10,
		EmployerOtherSaver = 11,
		OtherESCT = 12,
		StandardUnitsInPay = 13,
		HolidayGross = 14,
		Net = 15,
		NetDeduct = 16,
		StudentLoanBorrower = 17,
		StudentLoanCommissioner = 18,
		ArrearsCommissioner = 19,
		SickDaysTaken = 20,
		HolidayDaysTaken = 21
	}

	/// <summary>
	/// Who may change a pay item's lines: Secret items need the pay detail level two role for the
	/// rate, reference, bank account and branch; TopSecret ones the level one role to change at all.
	/// </summary>
	public enum enumPayItemAccessLevel
	{
		Normal = 0,
		Secret = 1,
		TopSecret = 2
	}

	/// <summary>
	/// A pay taxed as an extra pay (bonus, back pay) rather than a regular pay.
	/// </summary>
	public enum enumPayExtraIndicator
	{
		None = 0,
		ExtraPay = 1
	}

	public enum enumPayFullTimePartTime
	{
		NotSet = 0,
		FullTime = 1,
		PartTime = 2
	}

	public enum enumPayPermanentCasual
	{
		NotSet = 0,
		Permanent = 1,
		Casual = 2,
		FixedTerm = 3
	}

	public enum enumPaySalaryWage
	{
		NotSet = 0,
		Salary = 1,
		Wage = 2
	}
}
