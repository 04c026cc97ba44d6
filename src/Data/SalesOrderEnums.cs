namespace Veldazo
{
	// The enums of sales orders and sales quotes; each is stored as an int column.

	/// <summary>
	/// How far a sales order has gone (SalesOrder.Status).
	/// </summary>
	public enum enumSalesOrderStatus
	{
		Open = 0,
		cOpen = Open,
		OrderTaken = Open,
		Unchecked = Open,
		Confirmed = 1,
		OnAppro = 2,
		PartiallyCompleted = 3,
		PartiallySupplied = PartiallyCompleted,
		Completed = 4,
		AllSupplied = Completed
	}

	/// <summary>
	/// How much of a sales order has been invoiced (SalesOrder.InvoiceStatus); a status below
	/// InvoiceCreated counts as not yet invoiced.
	/// </summary>
	public enum enumSalesOrderInvoiceStatus
	{
		Open = 0,
		cNo = Open,
		NoInvoice = Open,
		NotInvoiced = Open,
		PartiallyInvoiced = 1,
		FullyInvoiced = 2,
		InvoiceCreated = FullyInvoiced
	}

	/// <summary>
	/// How much of a sales order has gone out on packing slips (SalesOrder.PackingSlipStatus).
	/// </summary>
	public enum enumSalesOrderPackingSlipStatus
	{
		Required = 0,
		cNo = Required,
		NoRelevantLinesInInput = Required,
		NotYetPickedOrDispatched = Required,
		PartiallySupplied = 1,
		ALLSUPPLIED = 2
	}

	/// <summary>
	/// Whether a sales order's margin needs approving (SalesOrder.MarginStatus), numbered as
	/// enumSalesOrderMarginStatusSelection.
	/// </summary>
	public enum enumSalesOrderMarginStatus
	{
		None = 0,
		NotApproved = 1,
		cNeedsApproving = NotApproved,
		Approved = 2,
		Declined = 3
	}

	public enum enumSalesOrderType
	{
		Sale = 0,
		Return = 1
	}

	/// <summary>
	/// The text printed across a back order's packing slip.
	/// </summary>
	public enum enumSalesOrderBackOrderPackingSlipWatermarkText
	{
		None = 0,
		unassigned = None,
		BackOrder = 1,
		PartSupply = 2,
		Urgent = 3
	}

	/// <summary>
	/// How a cash sale's second part was paid.
	/// </summary>
	public enum enumSecondaryPaymentMethod
	{
		None = 0,
		Cash = 1,
		EFTPOS = 3,
		DirectCredit = 8
	}

	public enum enumSalesQuoteStatus
	{
		Active = 0,
		Won = 1,
		Lost = 2,
		InActive = 3
	}

	/// <summary>
	/// The quote browse's and reports' status filter: NotSelected no filter, All every status but
	/// InActive, otherwise the status of the same number.
	/// </summary>
	public enum enumSalesQuoteStatusSelection
	{
		NotSelected = -2,
		All = -1,
		_All = All,
		Active = enumSalesQuoteStatus.Active,
		Won = enumSalesQuoteStatus.Won,
		Lost = enumSalesQuoteStatus.Lost,
		InActive = enumSalesQuoteStatus.InActive
	}

	public enum enumSalesQuoteProbability
	{
		Neutral = 0,
		Low = 1,
		Medium = 2,
		High = 3
	}

	public enum enumSalesQuoteProbabilitySelection
	{
		NotSelected = -1,
		_All = NotSelected,
		UNDETERMINED = NotSelected,
		Neutral = enumSalesQuoteProbability.Neutral,
		Low = enumSalesQuoteProbability.Low,
		Medium = enumSalesQuoteProbability.Medium,
		High = enumSalesQuoteProbability.High
	}

	public enum enumSalesQuoteTypeSelection
	{
		_All = -1,
		UNDETERMINED = _All,
		Standard = enumSalesQuoteType.Standard,
		IDFJob = enumSalesQuoteType.IDFJob
	}

	public enum enumSalesQuoteLossReason
	{
		None = 0,
		Price = 1,
		Availability = 2,
		Service = 3,
		NoLongerRequired = 4,
		Other = 5
	}

	/// <summary>
	/// Which of the quote's options a printed quote shows.
	/// </summary>
	public enum enumSalesQuotePresentationOption
	{
		NotSelected = 0,
		OptionA = 1,
		OptionB = 2,
		OptionC = 3,
		AllOptions = 4
	}
}
