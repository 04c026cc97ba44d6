namespace Veldazo
{
	// The enums of the Sales module that the Receivable records need; each is stored as an int column.

	public enum enumReceivableAccountInvoiceCreateTime
	{
		BeforeTillClosed = 0,
		WhenPosted = 1,
		OnClosingOrder = 2,
		AsScheduled = 3,
		HoldInvoice = 4,
		OnHoldWithPackingSlipNumber = 5,
		cHold = HoldInvoice
	}

	public enum enumReceivablePointsCalculationMethod
	{
		Invoice = 0,
		Receipt = 1,
		SpendOnAllItems = 2
	}

	public enum enumSalesQuoteType
	{
		Standard = 0,
		IDFJob = 1
	}

	/// <summary>
	/// How a till receipt or cash sale was paid (CashBookTillReceipt.PaymentMethod).
	/// </summary>
	public enum enumPaymentMethod
	{
		Unknown = 0,
		Cash = 1,
		Cheque = 2,
		EFTPOS = 3,
		Mastercard = 4,
		Visa = 5,
		AMEX = 6,
		Diners = 7,
		DirectCredit = 8,
		Credit_Fuel_Account = 9,
		Cash_In_Transit = 10,
		Freight_Advance = 11,
		CashSaleDirectCredit = 12,
		CashSaleOnlineCCard = 13,
		Charity = 14,
		CreditOnAccount = 15,
		None = 16
	}
}
