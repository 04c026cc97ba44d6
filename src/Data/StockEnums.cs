namespace Veldazo
{
	/// <summary>
	/// Whether a stock item's quantities are kept (0 is full stock control, as the SQL reads it).
	/// </summary>
	public enum enumStockControl
	{
		Stock = 0,
		Normal = Stock,
		NoStockControl = 1
	}

	/// <summary>
	/// Where a stock item is in its life (the SQL reads 0 to 2 as new, current and mature).
	/// </summary>
	public enum enumStockLifeCycleSelection
	{
		All = -1,
		IncludeAll = All,
		None = All,
		NoneSelected = All,
		New = 0,
		Current = 1,
		Mature = 2,
		Superseded = 3,
		Obsolete = 4
	}

	public enum enumStockPolicy
	{
		HoldStock = 0,
		DontHoldStock = 1,
		StockOnBehalfSupplier = 2
	}

	/// <summary>
	/// A report's filter on the stock policy; All (and its other names) filters nothing.
	/// </summary>
	public enum enumStockPolicySelection
	{
		All = -1,
		IncludeAll = All,
		None = All,
		NoneSelected = All,
		Undefined = All,
		HoldStock = enumStockPolicy.HoldStock,
		DontHoldStock = enumStockPolicy.DontHoldStock,
		StockOnBehalfSupplier = enumStockPolicy.StockOnBehalfSupplier
	}

	/// <summary>
	/// How far a stock item may be bought: freely, with only its averages updated, stopped, or never.
	/// </summary>
	public enum enumStockPurchaseControl
	{
		Full = 0,
		AveragesUpdated = 1,
		StopPurchase = 2,
		Never = 3
	}

	public enum enumStockPurchaseControlSelection
	{
		All = -1,
		IncludeAll = All,
		NoneSelected = All,
		Undefined = All,
		Full = enumStockPurchaseControl.Full,
		AveragesUpdated = enumStockPurchaseControl.AveragesUpdated,
		StopPurchase = enumStockPurchaseControl.StopPurchase,
		Never = enumStockPurchaseControl.Never
	}

	/// <summary>
	/// A stock transfer's state: open (pending), sent and in transit, received, or cancelled.
	/// </summary>
	public enum enumStockTransferStatus
	{
		Open = 0,
		StockGoodsInTransit = 1,
		StockGoodsReceived = 2,
		Cancelled = 3
	}

	/// <summary>
	/// A filter on transfers still pending: All is every one not yet received (status 1 or less).
	/// </summary>
	public enum enumStockTransferStatusSelection
	{
		All = -1,
		Open = enumStockTransferStatus.Open,
		InTransit = enumStockTransferStatus.StockGoodsInTransit,
		Completed = enumStockTransferStatus.StockGoodsReceived
	}

	/// <summary>
	/// The cost a transfer carries stock at: the sending branch's average cost or the standard cost.
	/// </summary>
	public enum enumStockTransferCostMethod
	{
		Average = 0,
		StandardCost = 1
	}

	/// <summary>
	/// What a stock item's full description is made of: brand and description, or also the
	/// manufacturer's markings.
	/// </summary>
	public enum enumStockFullDescriptionOption
	{
		Medium = 0,
		IncludeManufacturerMarkings = 1
	}

	/// <summary>
	/// How stock is valued in the general ledger: by a balancing journal each period, or with each
	/// movement.
	/// </summary>
	public enum enumStockGeneralLedgerValuationMethod
	{
		Periodic = 0,
		Perpetual = 1
	}

	/// <summary>
	/// Which key product indicators count as key products (the SQL reads 0 as the top 20, 1 the top
	/// 40, 2 the top 60).
	/// </summary>
	public enum enumStockKeyProductIndicator
	{
		KeyProductsAre1Through20 = 0,
		KeyProductsAre1Through40 = 1,
		KeyProductsAre1Through60 = 2
	}

	/// <summary>
	/// What a bin location label carries.
	/// </summary>
	public enum enumStockBinlocationLabelFormat
	{
		SearchBinLocationBarcodeAndBinLocation = 0
	}
}
