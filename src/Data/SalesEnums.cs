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
}
