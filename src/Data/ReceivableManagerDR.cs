/*
 * Wraps the receivables settings row: the month ending date, a security role column for many
 * receivables screens, reports and actions, a few int keys, bool switches, the low margin
 * threshold, and default types for new sales quotes. It can be built from one DataRow or from a
 * DataSet holding a ReceivableManager table. SalesOrderDR.SetAllStatusDetails reads
 * FreightIgnoreInMarginApproval and LowMarginPopupThreshold from it to decide how an order's
 * margin is measured and whether the order needs margin approval.
 */
using System;
using System.Data;

namespace Veldazo
{
	public partial class ReceivableManagerDR : VeldazoDR
	{
		/// <summary>
		/// typeof(ReceivableManagerDR) is the whole partial type, so the properties declared in
		/// both parts belong to the type handed to From.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(ReceivableManagerDR));

		public ReceivableManagerDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// The name must match the table the set was built with; it is spelt only here.
		/// </summary>
		public ReceivableManagerDR(DataSet dataSet) : base(dataSet, "ReceivableManager")
		{
		}

		public DateTime MonthEndingDate { get { return this.GetDateTime("MonthEndingDate"); } set { this.SetValue("MonthEndingDate", value); } }
		/// <summary>
		/// Each SecurityRole property holds an int column for one screen, report or action; how
		/// that number is compared with a user's role is decided by the code that reads it, not
		/// here.
		/// </summary>
		public int AccountAgedTrialBalanceReportSecurityRole { get { return this.GetInt("AccountAgedTrialBalanceReportSecurityRole"); } set { this.SetValue("AccountAgedTrialBalanceReportSecurityRole", value); } }
		public int AccountContractGroupAmendSecurityRole { get { return this.GetInt("AccountContractGroupAmendSecurityRole"); } set { this.SetValue("AccountContractGroupAmendSecurityRole", value); } }
		public int AccountCreateInvoiceSecurityRole { get { return this.GetInt("AccountCreateInvoiceSecurityRole"); } set { this.SetValue("AccountCreateInvoiceSecurityRole", value); } }
		/// <summary>
		/// This is a role column; the per-account NoMarginCheck that SetAllStatusDetails reads
		/// belongs to ReceivableAccountDR, not to this class.
		/// </summary>
		public int AccountNoMarginCheckSecurityRole { get { return this.GetInt("AccountNoMarginCheckSecurityRole"); } set { this.SetValue("AccountNoMarginCheckSecurityRole", value); } }
		public int CloseMonthSecurityRole { get { return this.GetInt("CloseMonthSecurityRole"); } set { this.SetValue("CloseMonthSecurityRole", value); } }
		public int ContractGroupMaintenanceSecurityRole { get { return this.GetInt("ContractGroupMaintenanceSecurityRole"); } set { this.SetValue("ContractGroupMaintenanceSecurityRole", value); } }
		public int ContractGroupViewSecurityRole { get { return this.GetInt("ContractGroupViewSecurityRole"); } set { this.SetValue("ContractGroupViewSecurityRole", value); } }
		public int ContractMaintenanceSecurityRole { get { return this.GetInt("ContractMaintenanceSecurityRole"); } set { this.SetValue("ContractMaintenanceSecurityRole", value); } }
		public int ContractViewSecurityRole { get { return this.GetInt("ContractViewSecurityRole"); } set { this.SetValue("ContractViewSecurityRole", value); } }
		/// <summary>
		/// CreateInvoiceSecurityRole and AccountCreateInvoiceSecurityRole are separate columns;
		/// changing one does not affect the other.
		/// </summary>
		public int CreateInvoiceSecurityRole { get { return this.GetInt("CreateInvoiceSecurityRole"); } set { this.SetValue("CreateInvoiceSecurityRole", value); } }
		public int InterCompanyChargingSecurityRole { get { return this.GetInt("InterCompanyChargingSecurityRole"); } set { this.SetValue("InterCompanyChargingSecurityRole", value); } }
		public int InvoiceAnalysisReportSecurityRole { get { return this.GetInt("InvoiceAnalysisReportSecurityRole"); } set { this.SetValue("InvoiceAnalysisReportSecurityRole", value); } }
		public int MaintenanceSecurityRole { get { return this.GetInt("MaintenanceSecurityRole"); } set { this.SetValue("MaintenanceSecurityRole", value); } }
		public int MarginSecurityRole { get { return this.GetInt("MarginSecurityRole"); } set { this.SetValue("MarginSecurityRole", value); } }
		public int OverdueManagementSecurityRole { get { return this.GetInt("OverdueManagementSecurityRole"); } set { this.SetValue("OverdueManagementSecurityRole", value); } }
		public int PackingSlipAnalysisReportSecurityRole { get { return this.GetInt("PackingSlipAnalysisReportSecurityRole"); } set { this.SetValue("PackingSlipAnalysisReportSecurityRole", value); } }
		public int PointsMaintenanceSecurityRole { get { return this.GetInt("PointsMaintenanceSecurityRole"); } set { this.SetValue("PointsMaintenanceSecurityRole", value); } }
		public int PointsViewSecurityRole { get { return this.GetInt("PointsViewSecurityRole"); } set { this.SetValue("PointsViewSecurityRole", value); } }
		public int PrintSendInvoiceSecurityRole { get { return this.GetInt("PrintSendInvoiceSecurityRole"); } set { this.SetValue("PrintSendInvoiceSecurityRole", value); } }
		public int ReceivableAccountContractGroupReportSecurityRole { get { return this.GetInt("ReceivableAccountContractGroupReportSecurityRole"); } set { this.SetValue("ReceivableAccountContractGroupReportSecurityRole", value); } }
		public int ReceivableAccountDeliveryAddressSecurityRole { get { return this.GetInt("ReceivableAccountDeliveryAddressSecurityRole"); } set { this.SetValue("ReceivableAccountDeliveryAddressSecurityRole", value); } }
		public int ReceivableActivityReportSecurityRole { get { return this.GetInt("ReceivableActivityReportSecurityRole"); } set { this.SetValue("ReceivableActivityReportSecurityRole", value); } }
		public int ReceivableBranchPerformanceSummaryReportSecurityRole { get { return this.GetInt("ReceivableBranchPerformanceSummaryReportSecurityRole"); } set { this.SetValue("ReceivableBranchPerformanceSummaryReportSecurityRole", value); } }
		public int ReceivableCompanyMonthSummaryReportSecurityRole { get { return this.GetInt("ReceivableCompanyMonthSummaryReportSecurityRole"); } set { this.SetValue("ReceivableCompanyMonthSummaryReportSecurityRole", value); } }
		public int ReceivableCompanyPerformanceSummaryReportSecurityRole { get { return this.GetInt("ReceivableCompanyPerformanceSummaryReportSecurityRole"); } set { this.SetValue("ReceivableCompanyPerformanceSummaryReportSecurityRole", value); } }
		public int ReceivableContractGroupReportSecurityRole { get { return this.GetInt("ReceivableContractGroupReportSecurityRole"); } set { this.SetValue("ReceivableContractGroupReportSecurityRole", value); } }
		public int ReceivableContractReportSecurityRole { get { return this.GetInt("ReceivableContractReportSecurityRole"); } set { this.SetValue("ReceivableContractReportSecurityRole", value); } }
		public int ReceivableContractSummaryReportSecurityRole { get { return this.GetInt("ReceivableContractSummaryReportSecurityRole"); } set { this.SetValue("ReceivableContractSummaryReportSecurityRole", value); } }
		public int ReceivableOverdueAccountReportSecurityRole { get { return this.GetInt("ReceivableOverdueAccountReportSecurityRole"); } set { this.SetValue("ReceivableOverdueAccountReportSecurityRole", value); } }
		public int ReceivableStockConfidentialReportSecurityRole { get { return this.GetInt("ReceivableStockConfidentialReportSecurityRole"); } set { this.SetValue("ReceivableStockConfidentialReportSecurityRole", value); } }
		public int ReceivableStockReportSecurityRole { get { return this.GetInt("ReceivableStockReportSecurityRole"); } set { this.SetValue("ReceivableStockReportSecurityRole", value); } }
		public int ResetWebUserSecurityRole { get { return this.GetInt("ResetWebUserSecurityRole"); } set { this.SetValue("ResetWebUserSecurityRole", value); } }
		public int SalesOrderReportSecurityRole { get { return this.GetInt("SalesOrderReportSecurityRole"); } set { this.SetValue("SalesOrderReportSecurityRole", value); } }
		public int SalesQuoteReportSecurityRole { get { return this.GetInt("SalesQuoteReportSecurityRole"); } set { this.SetValue("SalesQuoteReportSecurityRole", value); } }
		public int SmallBalanceWriteOffSecurityRole { get { return this.GetInt("SmallBalanceWriteOffSecurityRole"); } set { this.SetValue("SmallBalanceWriteOffSecurityRole", value); } }
		public int ViewSecurityRole { get { return this.GetInt("ViewSecurityRole"); } set { this.SetValue("ViewSecurityRole", value); } }
		/// <summary>
		/// These three ints hold keys or group numbers of other records; this class does not look
		/// them up.
		/// </summary>
		public int AccountTypeGroup { get { return this.GetInt("AccountTypeGroup"); } set { this.SetValue("AccountTypeGroup", value); } }
		public int InterCompanyNonStockItem { get { return this.GetInt("InterCompanyNonStockItem"); } set { this.SetValue("InterCompanyNonStockItem", value); } }
		public int TradeDesktopEntityGroup { get { return this.GetInt("TradeDesktopEntityGroup"); } set { this.SetValue("TradeDesktopEntityGroup", value); } }
		/// <summary>
		/// These cash sale switches live in this part, while the related cash sale switches sit in
		/// the other part; both parts write to the same row.
		/// </summary>
		public bool CashSalesDirectCreditMakesTillReceipt { get { return this.GetBool("CashSalesDirectCreditMakesTillReceipt"); } set { this.SetValue("CashSalesDirectCreditMakesTillReceipt", value); } }
		public bool CashSalesMustHaveClientNotes { get { return this.GetBool("CashSalesMustHaveClientNotes"); } set { this.SetValue("CashSalesMustHaveClientNotes", value); } }
		/// <summary>
		/// SalesOrderDR.SetAllStatusDetails passes this flag to SetMargin. When it is true, lines
		/// whose stock matches the freight stock read from StockManager are left out of both the
		/// sales and the cost totals.
		/// </summary>
		public bool FreightIgnoreInMarginApproval { get { return this.GetBool("FreightIgnoreInMarginApproval"); } set { this.SetValue("FreightIgnoreInMarginApproval", value); } }
		public bool GetInvoiceMarginCostFromLinkedPurchaseOrder { get { return this.GetBool("GetInvoiceMarginCostFromLinkedPurchaseOrder"); } set { this.SetValue("GetInvoiceMarginCostFromLinkedPurchaseOrder", value); } }
		public bool InactivateDormantAccounts { get { return this.GetBool("InactivateDormantAccounts"); } set { this.SetValue("InactivateDormantAccounts", value); } }
		/// <summary>
		/// Resetting sales orders and resetting sales quotes have separate switches; turning one on
		/// leaves the other as it was.
		/// </summary>
		public bool OnlyAdministratorsCanResetSalesOrders { get { return this.GetBool("OnlyAdministratorsCanResetSalesOrders"); } set { this.SetValue("OnlyAdministratorsCanResetSalesOrders", value); } }
		public bool OnlyAdministratorsCanResetSalesQuotes { get { return this.GetBool("OnlyAdministratorsCanResetSalesQuotes"); } set { this.SetValue("OnlyAdministratorsCanResetSalesQuotes", value); } }
		public bool ReceivableAccountSelectionAlsoShowDefaultCompany { get { return this.GetBool("ReceivableAccountSelectionAlsoShowDefaultCompany"); } set { this.SetValue("ReceivableAccountSelectionAlsoShowDefaultCompany", value); } }
		public bool ReceivableAccountSelectionDefaultBranch { get { return this.GetBool("ReceivableAccountSelectionDefaultBranch"); } set { this.SetValue("ReceivableAccountSelectionDefaultBranch", value); } }
		public bool ReceivableAccountSelectionDefaultCompany { get { return this.GetBool("ReceivableAccountSelectionDefaultCompany"); } set { this.SetValue("ReceivableAccountSelectionDefaultCompany", value); } }
		public bool ReceivableStatementPrintBranchDetails { get { return this.GetBool("ReceivableStatementPrintBranchDetails"); } set { this.SetValue("ReceivableStatementPrintBranchDetails", value); } }
		public bool ReceivableStatementSuppressAccountType { get { return this.GetBool("ReceivableStatementSuppressAccountType"); } set { this.SetValue("ReceivableStatementSuppressAccountType", value); } }
		/// <summary>
		/// This switch sits in this part, although most sales order switches are in the other part;
		/// both parts map onto the same row.
		/// </summary>
		public bool SalesOrderStaffMustBeEntered { get { return this.GetBool("SalesOrderStaffMustBeEntered"); } set { this.SetValue("SalesOrderStaffMustBeEntered", value); } }
		/// <summary>
		/// Read by SalesOrderDR.SetAllStatusDetails. A value of 0 turns margin approval off.
		/// Otherwise an order whose margin is below it, for example 12.50 against a threshold of
		/// 15, is marked NotApproved unless MarginApprovedBy is set or the account has
		/// NoMarginCheck.
		/// </summary>
		public decimal LowMarginPopupThreshold { get { return this.GetDecimal("LowMarginPopupThreshold"); } set { this.SetValue("LowMarginPopupThreshold", value); } }
		/// <summary>
		/// Enum properties are stored as ints. The getter casts the int back without checking it,
		/// so a number with no matching member comes back as an unnamed enum value rather than an
		/// error; the setter writes the member's underlying number.
		/// </summary>
		public enumSalesQuoteType SalesQuoteDefaultType { get { return (enumSalesQuoteType)this.GetInt("SalesQuoteDefaultType"); } set { this.SetValue("SalesQuoteDefaultType", (int)value); } }
		/// <summary>
		/// Uses the same enum type as SalesOrderDR.PointsCalculationMethod, so a change to that
		/// enum affects both.
		/// </summary>
		public enumReceivablePointsCalculationMethod SalesQuoteDefaultPointsType { get { return (enumReceivablePointsCalculationMethod)this.GetInt("SalesQuoteDefaultPointsType"); } set { this.SetValue("SalesQuoteDefaultPointsType", (int)value); } }
	}
}
