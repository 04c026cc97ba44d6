namespace Veldazo
{
	// The enums of the Receivable module. Each is stored as an int column; a …Selection enum used as
	// a report or browse filter has a "no restriction" member of -1.

	public enum enumAccountActivitySelection
	{
		Undefined = -1,
		Active = 0,
		Inactive = 1,
		NoActivity = 2
	}

	public enum enumAccountOverdueSelection
	{
		NoSelection = -1,
		All = -1,
		Anyoverdue = 0,
		Over1Overdue = 1,
		Over2Overdue = 2,
		Over3Overdue = 3,
		OnlyOverdue30 = 4
	}

	public enum enumCreditRating
	{
		A = 0,
		B = 1,
		C = 2,
		D = 3
	}

	// A value of several names is named by ToString as a binary search of the names in value order
	// finds it: the names stand in value order, Monthly and Annually where that search lands.
	public enum enumFrequency
	{
		Null = 0,
		Weekly = 1,
		Fortnightly = 2,
		Month = Monthly,
		DEFAULT = Monthly,
		Monthly = 3,
		P_INDIVIDUAL = Monthly,
		TwoMonthly = 4,
		Quarterly = 5,
		SixMonthly = 6,
		Annually = 7,
		Yearly = Annually
	}

	public enum enumReceivableAccountExportFileFormat
	{
		Standard = 0,
		Csv = 1
	}

	public enum enumReceivableAccountInvoiceDeliverTime
	{
		WithTillInvoice = 0,
		WhenCreated = 1,
		WithStatement = 2
	}

	public enum enumReceivableAccountPackingSlipFormat
	{
		Standard = 0,
		Quantities = 1,
		ReducedInformation = 2
	}

	public enum enumReceivableAccountPackingSlipTime
	{
		BeforeTillClosed = 0,
		WhenCreated = 1
	}

	/// <summary>
	/// Values 0 to 5 as the overdue browse's SQL names them.
	/// </summary>
	public enum enumReceivableAccountPaymentTerms
	{
		SevenDays = 0,
		EndOfThisMonth = 1,
		TwentiethNextMonth = 2,
		EndOfNextMonth = 3,
		OnInvoice = 4,
		TwentiethSecondMonthFollowing = 5,
		After30DayMonthEnd = 6,
		OfMonth = 7
	}

	public enum enumReceivableAccountPaymentTermsSelection
	{
		NoSelection = -1,
		All = -1,
		SevenDays = 0,
		EndOfThisMonth = 1,
		TwentiethNextMonth = 2,
		EndOfNextMonth = 3,
		OnInvoice = 4,
		TwentiethSecondMonthFollowing = 5,
		After30DayMonthEnd = 6,
		OfMonth = 7
	}

	public enum enumReceivableAccountStockCodeFormat
	{
		Full = 0,
		Ignore = 1,
		ClientCode = 2
	}

	public enum enumReportOrder
	{
		EntityName = 0,
		AccountCode = 1,
		InvoiceDate = 2
	}

	public enum enumReportOrder2
	{
		None = 0,
		Status = 1
	}

	public enum enumSalesOrderMarginStatusSelection
	{
		ALL = -1,
		NotRequired = 0,
		ApprovalPending = 1,
		Approved = 2,
		Declined = 3
	}

	public enum enumSalesQuoteLineType
	{
		Stock = 0,
		NonStock = 1,
		Comment = 2
	}

	public enum enumSource
	{
		Online = 0,
		Telephone = 1,
		Email = 2,
		Visit = 3,
		Referral = 4,
		Other = 5
	}

	public enum enumStockControlSelection
	{
		NoneSelected = -1,
		IncludeAll = -1,
		StockControlled = 0,
		NotStockControlled = 1
	}

	public enum enumStockFileExportSelection
	{
		All = 0,
		ContractOnly = 1,
		BoughtOnly = 2
	}

	public enum enumStockKeyProductIndicatorSelection
	{
		NoneSelected = -1,
		IncludeAll = -1,
		KeyProduct = 0,
		NotKeyProduct = 1
	}

	public enum enumReceivableAccountStockFileFormat
	{
		Standard = 0,
		FressnapfStyle = 1
	}

	// The sales order states the invoice creation screens select by, numbered as the sales order
	// columns hold them (enumSalesOrderPackingSlipStatus, enumSalesOrderMarginStatus,
	// enumSalesOrderStatus, enumReceivableAccountInvoiceCreateTime); a state the sales order has no
	// number for has one of its own.

	public enum PackingSlipStatus
	{
		NoPackingSlip = 0,
		PartiallySupplied = 1,
		APhysicalPackingSlipHasBeenPrinted = 2
	}

	public enum MarginStatus
	{
		Good = 0,
		NeedsApproving = 1,
		GoodOverride = 2,
		Declined = 3
	}

	public enum SalesOrderStatus
	{
		Open = 0,
		Completed = 4,
		Cancelled = 5
	}

	public enum InvoiceCreateTimeType
	{
		OnDemand = 2,
		Daily = 3,
		Never = 4,
		OnceAWeekOnMonday = 11,
		OnceAWeekOnTuesday = 12,
		OnceAWeekOnWednesday = 13,
		OnceAWeekOnThursday = 14,
		OnceAWeekOnFriday = 15,
		TwiceAWeekOnMondayAndThurday = 16,
		TwiceAWeekOnTuesdayAndFriday = 17,
		ThreeTimesAWeek = 18
	}

	public enum enumOrderPackingSlipStatus
	{
		NotYetSupplied = 0,
		PartiallySupplied = 1,
		CompleteAndSomethingOutstanding = 2
	}

	public enum enumOrderMarginStatus
	{
		NotRequired = 0,
		ApprovalPending = 1,
		Approved = 2,
		Declined = 3
	}

	public enum enumOrderStatus
	{
		Open = 0,
		Completed = 4,
		CancelledSalesSide = 5
	}

	public enum enumInvoiceCreateTime
	{
		OnClosingOrder = 2,
		AsScheduled = 3,
		Never = 4
	}
}
