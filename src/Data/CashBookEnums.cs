namespace Veldazo
{
	// The enums of the Cash Book module; each is stored as an int column.

	/// <summary>
	/// The kind of a bank statement transaction (CashBookStatementTransaction.BankTransactionType,
	/// CashBookCrossReference.BankTransactionType); a cross reference of type Any matches every kind.
	/// </summary>
	public enum enumCashBookStatementTransactionBankTransactionType
	{
		Any = 0,
		Debit = 1,
		Credit = 2,
		DailyBankingIn = 3,
		DirectDebit = 4,
		DirectCredit = 5,
		AutomaticPayment = 6,
		Interest = 7,
		BankFee = 8
	}

	/// <summary>
	/// The cross reference browse's transaction type filter: the type's own number, AL for every type.
	/// </summary>
	public enum enumCashBookStatementTransactionBankTransactionTypeSelector
	{
		AL = -1,
		Any = 0,
		Debit = 1,
		Credit = 2,
		DailyBankingIn = 3,
		DirectDebit = 4,
		DirectCredit = 5,
		AutomaticPayment = 6,
		Interest = 7,
		BankFee = 8
	}

	/// <summary>
	/// Which till receipts a till closure banks (CashBookTillClose.ClosureType): cash and cheques,
	/// EFTPOS and card receipts, American Express, or direct credits.
	/// </summary>
	public enum enumCashBookTillClosureType
	{
		CashAndCheques = 0,
		EFTPOS = 1,
		AMEX = 2,
		DirectCredit = 3
	}
}
