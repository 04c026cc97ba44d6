namespace Veldazo
{
	/// <summary>
	/// A purchase order's progress, stored in PurchaseOrder.PurchaseOrderStatus (0 pending, 1 sent,
	/// 2 partially received, 3 fully received, 4 partially invoiced, 5 fully invoiced).
	/// </summary>
	public enum enumPurchaseOrderStatus
	{
		Open = 0,
		Sent = 1,
		ReceivedandStocked = 2,
		Completed = 3,
		PartiallyInvoiced = 4,
		Invoiced = 5
	}

	/// <summary>
	/// The purchase order browse's status filter.
	/// </summary>
	public enum enumPurchaseOrderStatusSelection
	{
		NotSelected = -1,
		Open = 0,
		Outstanding = 1,
		OutstandingConfirmedAndUnconfirmed = 2,
		CompleteButNotInvoiced = 3,
		NotAllReceived = 4,
		NotInvoiced = 5,
		NotCompleted = 6
	}

	/// <summary>
	/// How a purchase order reaches us, stored in PurchaseOrder.PurchaseOrderDeliveryType and
	/// PayableAccount.DefaultPurchaseOrderDeliveryType.
	/// </summary>
	public enum enumPurchaseOrderDeliveryType
	{
		Normal = 0,
		Urgent = 1,
		UrgentSoRecoverFreightButPassOn = 2,
		WillCollect = 3,
		_DeliverToCostCenter = 4
	}

	/// <summary>
	/// Whether goods sent back to the supplier are to be replaced (Initial) or are gone for good.
	/// </summary>
	public enum enumPurchaseOrderReturnsType
	{
		Initial = 0,
		FinalConsumption = 1
	}

	/// <summary>
	/// A supplier's payment terms, stored in PayableAccount.PayablePaymentTerms.
	/// </summary>
	public enum enumPayablePaymentTerms
	{
		TwentiethOfTheFollowingMonth = 0,
		CashOnDelivery = 1
	}

	/// <summary>
	/// How an approved supplier invoice's cost differences reach the stock cost, stored in
	/// PayableManager.PayableInvoiceCostAdjustmentMethod.
	/// </summary>
	public enum enumPayableInvoiceCostAdjustmentMethod
	{
		DiscountGross = 0,
		UsePurchaseOrderPlusRebateAsActualCostAndAdjustSalesPricesOnInvoiceRun = 1
	}

	/// <summary>
	/// The contract type filter of the contract screens; the numbers are those of
	/// PayableService.enumPayableContractType stored in PayableContract.PayableContractType (100 a
	/// standard buy contract, the export's "StandardBuy"; 0 a contract specific to a supplier's
	/// contract reference).
	/// </summary>
	public enum enumPayableContractTypeSelection
	{
		All = -1,
		Current = 0,
		Normal = 100
	}
}
