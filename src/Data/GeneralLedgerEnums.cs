namespace Veldazo
{
	// The enums of the General Ledger module; each is stored as an int column.

	/// <summary>
	/// Whether journals may post to a general ledger account, stored in
	/// GeneralLedgerAccount.InputIndicator: Allowed (0) takes any posting, CONTROL_POSTING only the
	/// postings the sub-systems make (journals are refused), NotAllowed none.
	/// </summary>
	public enum enumGeneralLedgerInputIndicator
	{
		Allowed = 0,
		CONTROL_POSTING = 1,
		NotAllowed = 2
	}

	/// <summary>
	/// The general ledger account browse's input indicator filter: the indicator's own number, NONE
	/// for every account.
	/// </summary>
	public enum enumGeneralLedgerInputIndicatorSelector
	{
		NONE = -1,
		Allowed = 0,
		CONTROL_POSTING = 1,
		NotAllowed = 2
	}

	/// <summary>
	/// Where the accounts of a general ledger account type report, stored in
	/// GeneralLedgerAccountType.GeneralLedgerAccountGroup: the first three are the statement of
	/// financial position's (balances carried forward), the others the profit and loss's (closed
	/// into the type's year ending account at the financial year end).
	/// </summary>
	public enum enumGeneralLedgerAccountGroup
	{
		Asset = 0,
		Liability = 1,
		Equity = 2,
		Income = 3,
		CostOfSales = 4,
		Expense = 5
	}

	/// <summary>
	/// The sub-system that made a journal, stored in GeneralLedgerJournal.Instigator (None: keyed
	/// by hand); a report's filter adds All and Undefined, which both select every journal.
	/// </summary>
	public enum enumGeneralLedgerJournalInstigatorSelector
	{
		Undefined = -2,
		All = -1,
		None = 0,
		CashBook = 1,
		AccountTransaction = 2,
		Stock = 3,
		FixedAsset = 4,
		Payroll = 5,
		Reversal = 6,
		YearEnd = 7
	}

	/// <summary>
	/// The columns of a general ledger report (GeneralLedgerReport.Layout): _Monthly123 the month
	/// and the two before it, _Monthly1YTD2 the month and year to date against budget, _MtdYtd the
	/// month and year to date against last year, _MtdYtdPcnt the same with percentages, _MonthlyYtd
	/// the year to date against last year.
	/// </summary>
	public enum enumGeneralLedgerReportLayout
	{
		_Monthly123 = 0,
		_Monthly1YTD2 = 1,
		_MtdYtd = 2,
		_MtdYtdPcnt = 3,
		_MonthlyYtd = 4
	}

	/// <summary>
	/// What a withholding tax's rate applies to (WithholdingTax.Type): the amount before or after
	/// the goods and services tax.
	/// </summary>
	public enum enumWithholdingTaxType
	{
		Net = 0,
		Gross = 1
	}
}
