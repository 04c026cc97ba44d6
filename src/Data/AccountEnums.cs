namespace Veldazo
{
	/// <summary>
	/// Who may enter a transaction of the type.
	/// </summary>
	public enum enumAccountTransactionInputType
	{
		Manual = 0,
		User = 1,
		Client_Account = 2,
		Contract = 3,
		Contract_Allocation = 4,
		General = 5
	}

	/// <summary>
	/// The transaction type browse's input type filter: All, or the input types a kind of account
	/// uses. All is 0, the value a look-up that sets no filter passes.
	/// </summary>
	public enum enumAccountTransactionInputTypeSelection
	{
		All = 0,
		Client_Account = 2,
		Contract = 3,
		General = 5
	}

	/// <summary>
	/// The ledger a transaction belongs to: the account's money, or its primary or secondary
	/// reward points.
	/// </summary>
	public enum enumAccountTransactionLedger
	{
		Main = 0,
		Points = 1,
		PointsSecondary = 2
	}

	public enum enumAccountTransactionLedgerPlusAll
	{
		All = -1,
		Main = 0,
		Points = 1,
		PointsSecondary = 2
	}

	/// <summary>
	/// How a transaction counts in the month totals (AccountMonth.ChangeAnalysis1 … 4: invoice,
	/// credit, journal, cash). Journal is 200 (the code's SQL gives prompt payment discounts the
	/// journal analysis code 200).
	/// </summary>
	public enum enumAccountTransactionAnalysis
	{
		Debit = 100,
		Credit = 300,
		Journal = 200,
		Cash = 400
	}

	/// <summary>
	/// Whether a transaction of the type is allocated on entry: a debit allocation settles earlier
	/// credits, a credit allocation settles earlier debits.
	/// </summary>
	public enum enumAccountTransactionAllocationType
	{
		None = 0,
		Debit_Allocation = 1,
		Credit_Allocation = 2
	}
}
