/*
 * Gives typed access to the stock module's settings row. Every property maps one named column to
 * an int, bool, string, DateTime or enum through the VeldazoDR getters and SetValue. The class
 * holds no state beyond its wrapped row, so each read goes back to the row and sees any change
 * made there since. StockDR.GetPurchasesGeneralLedgerAccount falls back to
 * PurchasesGeneralLedgerAccount when neither the stock category nor the payable account type gives
 * an account above zero.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// The stock module's settings row: the month being closed, defaults, general ledger accounts, options and security roles.
	/// </summary>
	public class StockManagerDR : VeldazoDR
	{
		/// <summary>
		/// Column definitions are taken once from this class by DBColumnDefinition.From, like every
		/// other row type here.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockManagerDR));

		public StockManagerDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Passes the set and the table name StockManager to VeldazoDR, which chooses the row
		/// within that table.
		/// </summary>
		public StockManagerDR(DataSet dataSet) : base(dataSet, "StockManager")
		{
		}

		/// <summary>
		/// MonthEndingDate is read and written as a DateTime. Nothing here compares it with
		/// StockBranchMonthDR.GLMonthEndDate, so keeping the two in step is left to the code that
		/// writes them.
		/// </summary>
		public DateTime MonthEndingDate { get { return this.GetDateTime("MonthEndingDate"); } set { this.SetValue("MonthEndingDate", value); } }
		/// <summary>
		/// The Default properties hold int values alongside the matching int columns of
		/// StockCategoryDR and StockDR. Nothing here checks that a default points at an existing
		/// row.
		/// </summary>
		public int DefaultStockCategory { get { return this.GetInt("DefaultStockCategory"); } set { this.SetValue("DefaultStockCategory", value); } }
		public int DefaultStockGroup { get { return this.GetInt("DefaultStockGroup"); } set { this.SetValue("DefaultStockGroup", value); } }
		public int DefaultDiscountGroup { get { return this.GetInt("DefaultDiscountGroup"); } set { this.SetValue("DefaultDiscountGroup", value); } }
		/// <summary>
		/// These ints are stored as given. The class never loads or checks the rows they may refer
		/// to, so zero is kept like any other value.
		/// </summary>
		public int StockToUseWhenDeletingStock { get { return this.GetInt("StockToUseWhenDeletingStock"); } set { this.SetValue("StockToUseWhenDeletingStock", value); } }
		public int FreightRecoveredStock { get { return this.GetInt("FreightRecoveredStock"); } set { this.SetValue("FreightRecoveredStock", value); } }
		public int FreightInwardsChargeStock { get { return this.GetInt("FreightInwardsChargeStock"); } set { this.SetValue("FreightInwardsChargeStock", value); } }
		public int StockToUseForGarleRixImport { get { return this.GetInt("StockToUseForGarleRixImport"); } set { this.SetValue("StockToUseForGarleRixImport", value); } }
		/// <summary>
		/// These are plain int columns that this class never increments. Code that issues the next
		/// number must read it, add to it and write it back through these properties itself.
		/// </summary>
		public int LastStockTransferNumber { get { return this.GetInt("LastStockTransferNumber"); } set { this.SetValue("LastStockTransferNumber", value); } }
		public int LastBuyInStockNumber { get { return this.GetInt("LastBuyInStockNumber"); } set { this.SetValue("LastBuyInStockNumber", value); } }
		/// <summary>
		/// The stock day counts are ints with no range check, so zero or negative values are stored
		/// as given.
		/// </summary>
		public int StockDaysForKeyProduct { get { return this.GetInt("StockDaysForKeyProduct"); } set { this.SetValue("StockDaysForKeyProduct", value); } }
		public int StockDaysForNonKeyProduct { get { return this.GetInt("StockDaysForNonKeyProduct"); } set { this.SetValue("StockDaysForNonKeyProduct", value); } }
		/// <summary>
		/// Enum settings are stored as int columns and cast on read, and the setter writes
		/// (int)value back. A number that no member names casts without error and comes back as
		/// that bare value.
		/// </summary>
		public enumStockKeyProductIndicator KeyProductIndicatorForStockDays { get { return (enumStockKeyProductIndicator)this.GetInt("KeyProductIndicatorForStockDays"); } set { this.SetValue("KeyProductIndicatorForStockDays", (int)value); } }
		public enumStockFullDescriptionOption StockFullDescriptionOption { get { return (enumStockFullDescriptionOption)this.GetInt("StockFullDescriptionOption"); } set { this.SetValue("StockFullDescriptionOption", (int)value); } }
		public enumStockGeneralLedgerValuationMethod StockGeneralLedgerValuationMethod { get { return (enumStockGeneralLedgerValuationMethod)this.GetInt("StockGeneralLedgerValuationMethod"); } set { this.SetValue("StockGeneralLedgerValuationMethod", (int)value); } }
		public enumStockTransferCostMethod StockTransferCostMethod { get { return (enumStockTransferCostMethod)this.GetInt("StockTransferCostMethod"); } set { this.SetValue("StockTransferCostMethod", (int)value); } }
		/// <summary>
		/// The RestrictedLinking settings use the same enum types as StockDR.PurchaseControl and
		/// StockDR.StockPolicy, so a value copied between them needs no conversion.
		/// </summary>
		public enumStockPurchaseControl PurchaseControlForRestrictedLinking { get { return (enumStockPurchaseControl)this.GetInt("PurchaseControlForRestrictedLinking"); } set { this.SetValue("PurchaseControlForRestrictedLinking", (int)value); } }
		public enumStockPolicy StockPolicyForRestrictedLinking { get { return (enumStockPolicy)this.GetInt("StockPolicyForRestrictedLinking"); } set { this.SetValue("StockPolicyForRestrictedLinking", (int)value); } }
		public int DefaultStockGroupForRestrictedLinking { get { return this.GetInt("DefaultStockGroupForRestrictedLinking"); } set { this.SetValue("DefaultStockGroupForRestrictedLinking", value); } }
		public int DefaultDiscountGroupForRestrictedLinking { get { return this.GetInt("DefaultDiscountGroupForRestrictedLinking"); } set { this.SetValue("DefaultDiscountGroupForRestrictedLinking", value); } }
		/// <summary>
		/// General ledger accounts are held as ints. PurchasesGeneralLedgerAccount is the final
		/// fallback of StockDR.GetPurchasesGeneralLedgerAccount and is returned there even when
		/// zero. This class only stores the others.
		/// </summary>
		public int SalesGeneralLedgerAccount { get { return this.GetInt("SalesGeneralLedgerAccount"); } set { this.SetValue("SalesGeneralLedgerAccount", value); } }
		public int PurchasesGeneralLedgerAccount { get { return this.GetInt("PurchasesGeneralLedgerAccount"); } set { this.SetValue("PurchasesGeneralLedgerAccount", value); } }
		public int TransferInGeneralLedgerAccount { get { return this.GetInt("TransferInGeneralLedgerAccount"); } set { this.SetValue("TransferInGeneralLedgerAccount", value); } }
		public int TransferOutGeneralLedgerAccount { get { return this.GetInt("TransferOutGeneralLedgerAccount"); } set { this.SetValue("TransferOutGeneralLedgerAccount", value); } }
		public int BalanceSheetClosingGeneralLedgerAccount { get { return this.GetInt("BalanceSheetClosingGeneralLedgerAccount"); } set { this.SetValue("BalanceSheetClosingGeneralLedgerAccount", value); } }
		public int TradingAccountClosingBalanceGeneralLedgerAccount { get { return this.GetInt("TradingAccountClosingBalanceGeneralLedgerAccount"); } set { this.SetValue("TradingAccountClosingBalanceGeneralLedgerAccount", value); } }
		/// <summary>
		/// Option flags are bool columns read with GetBool. This class attaches no behaviour to any
		/// of them, so each takes effect only where other code reads it.
		/// </summary>
		public bool ApplyBranchInputSecurityOnStockTransfers { get { return this.GetBool("ApplyBranchInputSecurityOnStockTransfers"); } set { this.SetValue("ApplyBranchInputSecurityOnStockTransfers", value); } }
		public bool RecordPurchasePriceInLocalCurrency { get { return this.GetBool("RecordPurchasePriceInLocalCurrency"); } set { this.SetValue("RecordPurchasePriceInLocalCurrency", value); } }
		public bool StockTransferOptionsArePermitted { get { return this.GetBool("StockTransferOptionsArePermitted"); } set { this.SetValue("StockTransferOptionsArePermitted", value); } }
		public bool StockLookupUsePayableCode { get { return this.GetBool("StockLookupUsePayableCode"); } set { this.SetValue("StockLookupUsePayableCode", value); } }
		public bool PostEndOfDayBalancingJournal { get { return this.GetBool("PostEndOfDayBalancingJournal"); } set { this.SetValue("PostEndOfDayBalancingJournal", value); } }
		public bool StockFileIsManaged { get { return this.GetBool("StockFileIsManaged"); } set { this.SetValue("StockFileIsManaged", value); } }
		public bool StockBrowseCalculateOnShelf { get { return this.GetBool("StockBrowseCalculateOnShelf"); } set { this.SetValue("StockBrowseCalculateOnShelf", value); } }
		public bool StockTransferCheckForNegativeStock { get { return this.GetBool("StockTransferCheckForNegativeStock"); } set { this.SetValue("StockTransferCheckForNegativeStock", value); } }
		public bool StockTransferConfirmByLoggedInUser { get { return this.GetBool("StockTransferConfirmByLoggedInUser"); } set { this.SetValue("StockTransferConfirmByLoggedInUser", value); } }
		public bool StripStockCodeTaldazaSuffix { get { return this.GetBool("StripStockCodeTaldazaSuffix"); } set { this.SetValue("StripStockCodeTaldazaSuffix", value); } }
		public bool GarleRixMakeNewStockWhenImporting { get { return this.GetBool("GarleRixMakeNewStockWhenImporting"); } set { this.SetValue("GarleRixMakeNewStockWhenImporting", value); } }
		/// <summary>
		/// The GarleRix connection settings are plain string columns. GarleRixPassword is read and
		/// written as text like the others, with no transformation in this class.
		/// </summary>
		public string GarleRixUserID { get { return this.GetString("GarleRixUserID"); } set { this.SetValue("GarleRixUserID", value); } }
		public string GarleRixPassword { get { return this.GetString("GarleRixPassword"); } set { this.SetValue("GarleRixPassword", value); } }
		public string GarleRixDatabase { get { return this.GetString("GarleRixDatabase"); } set { this.SetValue("GarleRixDatabase", value); } }
		public string GarleRixWebSite { get { return this.GetString("GarleRixWebSite"); } set { this.SetValue("GarleRixWebSite", value); } }
		/// <summary>
		/// Security roles are int columns, one per action or report. This class never compares them
		/// with a user, so whether a role is enforced depends on the code that reads it.
		/// </summary>
		public int ViewSecurityRole { get { return this.GetInt("ViewSecurityRole"); } set { this.SetValue("ViewSecurityRole", value); } }
		public int MaintenanceSecurityRole { get { return this.GetInt("MaintenanceSecurityRole"); } set { this.SetValue("MaintenanceSecurityRole", value); } }
		public int ReportSecurityRole { get { return this.GetInt("ReportSecurityRole"); } set { this.SetValue("ReportSecurityRole", value); } }
		public int CreateNewStockItemSecurityRole { get { return this.GetInt("CreateNewStockItemSecurityRole"); } set { this.SetValue("CreateNewStockItemSecurityRole", value); } }
		public int DeleteStockSecurityRole { get { return this.GetInt("DeleteStockSecurityRole"); } set { this.SetValue("DeleteStockSecurityRole", value); } }
		public int StockGroupMaintenanceSecurityRole { get { return this.GetInt("StockGroupMaintenanceSecurityRole"); } set { this.SetValue("StockGroupMaintenanceSecurityRole", value); } }
		public int BinLocationMaintenanceSecurityRole { get { return this.GetInt("BinLocationMaintenanceSecurityRole"); } set { this.SetValue("BinLocationMaintenanceSecurityRole", value); } }
		public int QuickBinLocationChangeSecurityRole { get { return this.GetInt("QuickBinLocationChangeSecurityRole"); } set { this.SetValue("QuickBinLocationChangeSecurityRole", value); } }
		public int StockAdjustmentQuantitySecurityRole { get { return this.GetInt("StockAdjustmentQuantitySecurityRole"); } set { this.SetValue("StockAdjustmentQuantitySecurityRole", value); } }
		public int StockAdjustmentAverageCostSecurityRole { get { return this.GetInt("StockAdjustmentAverageCostSecurityRole"); } set { this.SetValue("StockAdjustmentAverageCostSecurityRole", value); } }
		public int StockBranchClearanceSecurityRole { get { return this.GetInt("StockBranchClearanceSecurityRole"); } set { this.SetValue("StockBranchClearanceSecurityRole", value); } }
		public int StockBranchReorderMaintenanceSecurityRole { get { return this.GetInt("StockBranchReorderMaintenanceSecurityRole"); } set { this.SetValue("StockBranchReorderMaintenanceSecurityRole", value); } }
		public int StockQuickBarcodeEntrySecurityRole { get { return this.GetInt("StockQuickBarcodeEntrySecurityRole"); } set { this.SetValue("StockQuickBarcodeEntrySecurityRole", value); } }
		public int StockTakeDataEntrySecurityRole { get { return this.GetInt("StockTakeDataEntrySecurityRole"); } set { this.SetValue("StockTakeDataEntrySecurityRole", value); } }
		public int StockTakeMaintenanceSecurityRole { get { return this.GetInt("StockTakeMaintenanceSecurityRole"); } set { this.SetValue("StockTakeMaintenanceSecurityRole", value); } }
		public int StockTakePostAdjustmentsSecurityRole { get { return this.GetInt("StockTakePostAdjustmentsSecurityRole"); } set { this.SetValue("StockTakePostAdjustmentsSecurityRole", value); } }
		public int StockTransferMaintenanceSecurityRole { get { return this.GetInt("StockTransferMaintenanceSecurityRole"); } set { this.SetValue("StockTransferMaintenanceSecurityRole", value); } }
		public int StockTransferPriceUpdateSecurityRole { get { return this.GetInt("StockTransferPriceUpdateSecurityRole"); } set { this.SetValue("StockTransferPriceUpdateSecurityRole", value); } }
		public int StockMarginSummaryReportSecurityRole { get { return this.GetInt("StockMarginSummaryReportSecurityRole"); } set { this.SetValue("StockMarginSummaryReportSecurityRole", value); } }
		public int StockManagementReportSecurityRole { get { return this.GetInt("StockManagementReportSecurityRole"); } set { this.SetValue("StockManagementReportSecurityRole", value); } }
		public int ExpectedToOrderReportSecurityRole { get { return this.GetInt("ExpectedToOrderReportSecurityRole"); } set { this.SetValue("ExpectedToOrderReportSecurityRole", value); } }
		public int AverageCostExceptionReportSecurityRole { get { return this.GetInt("AverageCostExceptionReportSecurityRole"); } set { this.SetValue("AverageCostExceptionReportSecurityRole", value); } }
		public int NegativeStockReportSecurityRole { get { return this.GetInt("NegativeStockReportSecurityRole"); } set { this.SetValue("NegativeStockReportSecurityRole", value); } }
		public int StockAdjustmentReportSecurityRole { get { return this.GetInt("StockAdjustmentReportSecurityRole"); } set { this.SetValue("StockAdjustmentReportSecurityRole", value); } }
		public int StockBranchAndReceivableAccountReportSecurityRole { get { return this.GetInt("StockBranchAndReceivableAccountReportSecurityRole"); } set { this.SetValue("StockBranchAndReceivableAccountReportSecurityRole", value); } }
		public int StockTransferSummaryReportSecurityRole { get { return this.GetInt("StockTransferSummaryReportSecurityRole"); } set { this.SetValue("StockTransferSummaryReportSecurityRole", value); } }
		public int StockValuationReportSecurityRole { get { return this.GetInt("StockValuationReportSecurityRole"); } set { this.SetValue("StockValuationReportSecurityRole", value); } }
		/// <summary>
		/// This role shares the RestrictedLinking wording of the defaults above, but nothing in
		/// this class ties it to them.
		/// </summary>
		public int GarleRixRestrictedLinkingSecurityRole { get { return this.GetInt("GarleRixRestrictedLinkingSecurityRole"); } set { this.SetValue("GarleRixRestrictedLinkingSecurityRole", value); } }
	}
}
