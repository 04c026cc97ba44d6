/*
 * Builds the main window's menus from ModuleScreens by reflection. Each entry is checked against
 * the types in this assembly, and only names that resolve to a Form become menu items. OpenScreen
 * creates the form by reflection, passes it the app settings when the class has a constructor for
 * them, sets the listed bool fields to true and shows it as an MDI child. Menus too tall for the
 * primary screen are split across extra top-level menus, and a Window menu lists the open child
 * windows. Failures while opening a screen are caught, and their message appears on the status
 * strip.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// The program's MDI main window: one menu per module, each item opening a screen that stands on
	/// its own. A screen that is not part of this build is left off its menu. An item may name, after
	/// the class and a space, the public bool fields the screen needs set (its receivable or payable
	/// use, say).
	/// </summary>
	public class MainForm : Form
	{
		/// <summary>
		/// Keys are the top-level menu captions, and values are class names in namespace Veldazo,
		/// each optionally followed by public bool field names separated by spaces. For example,
		/// 'AccountImportForm IsPayableAccount' opens AccountImportForm with IsPayableAccount set
		/// to true. The same class may appear several times with different fields, giving a
		/// separate item each time.
		/// </summary>
		public static readonly Dictionary<string, string[]> ModuleScreens = new Dictionary<string, string[]>
		{
			{ "Admin", new string[] {
				"AuditReportEdit", "BackupEdit", "BranchBrowse", "CompanyBrowse", "CompanyConsolidateForm",
				"ConsolidateRALBEDORForm", "DepartmentBrowse", "EndOfDayForm", "LLPaperTypeBrowse", "LLPrinterBrowse",
				"ProcessGSTChangeForm", "QuickAddBarcodeForm", "ReportListBrowse", "ResetTradingTermDatesForm",
				"SecurityGroupBrowse", "SecurityRoleBrowse", "SecurityRoleConsolidateForm", "StaffBrowse", "StaffConsolidateForm",
				"StaffReportEdit", "StaffTeamBrowse", "StaffTeamConsolidateForm", "UserBrowse" } },

			{ "Entities", new string[] {
				"ChannelBrowse", "CommunicationTypeBrowse", "ContactPointBrowse", "CountryBrowse",
				"CreateMonthlyPointLettersForm", "CurrencyBrowse", "EntityBrowse", "EntityConsolidateForm",
				"EntityGroupBrowse", "EntityNewIndividualForm", "EntityNewOrganisationForm", "EntityOrganisationReportEdit",
				"EntityPhoneListReportEdit", "IndustryBrowse", "LetterMasterBrowse", "MatrixBrowse", "OccupationBrowse",
				"OrganisationBrowse", "PeopleMatchingForm", "RegionBrowse", "RelationTypeBrowse", "SourceABrowse", "SourceBBrowse",
				"TradingChainBrowse" } },

			{ "Accounts", new string[] {
				"AccountBrowse", "AccountDirectCreditBankAccountChangeReportEdit", "AccountImportForm IsReceivableAccount",
				"AccountImportForm IsPayableAccount",
				"AccountInterestProfileBrowse", "AccountMonthTrendSummaryReportEdit", "AccountPointRewardBrowse",
				"AccountPointRewardSummaryStatementReportEdit", "AccountPointSecondaryStatementReportEdit",
				"AccountPointsLevelAutoCreateForm IsReceivableAccount", "AccountPointsLevelAutoCreateForm IsPayableAccount",
				"AccountTransactionAnalysisReportEdit",
				"AccountTransactionImportForm IsReceivableAccount", "AccountTransactionImportForm IsPayableAccount",
				"AccountTransactionReportEdit", "AccountTransactionTypeBrowse",
				"AccountTransactionTypeConsolidateForm", "AccountTypeConsolidateForm", "AccountTypeGroupBrowse",
				"BankAccountBrowse", "BankAccountChangeReportEdit", "BankAccountConsolidateForm", "DirectDebitBrowse",
				"DirectDebitCreateCashBookTransactionForm",
				"UnallocatedSettlorAccountReportEdit" } },

			{ "General Ledger", new string[] {
				"BranchProfitAndLossReportEdit", "BranchStatementOfFinancialPerformanceReportEdit",
				"ChargeOtherInterCompanyCustomersForm", "ChargeOurInterCompanyCustomersForm",
				"CompanyConsolidatedProfitAndLossReportEdit", "CompanyStatementOfFinancialPositionReportEdit",
				"GeneralLedgerAccountBrowse", "GeneralLedgerAccountImportForm", "GeneralLedgerAccountTypeBrowse",
				"GeneralLedgerAnnualBudgetReportEdit", "GeneralLedgerBudgetEdit", "GeneralLedgerChartOfAccountsEdit",
				"GeneralLedgerCloseMonthForm", "GeneralLedgerJournalBrowse", "GeneralLedgerJournalEdit",
				"GeneralLedgerJournalTaxVarianceReportEdit", "GeneralLedgerReAllocateCardFeesForm",
				"GeneralLedgerReportBrowse", "GeneralLedgerTransactionReportEdit", "GeneralLedgerTrialBalanceEdit",
				"GeneralLedgerTrialBalanceBEdit", "GeneralLedgerTrialBalanceCEdit", "GeneralLedgerTrialBalanceEEdit",
				"TaxBrowse", "TaxConsolidateForm", "WithholdingTaxBrowse", "WithholdingTaxConsolidateForm" } },

			{ "Cash Book", new string[] {
				"CashBookCloseTillForm", "CashBookCrossReferenceBrowse", "CashBookDailyBankingEdit",
				"CashBookImportAndAnalyseEdit", "CashBookManagerEdit", "CashBookNewCheque", "CashBookNewTillReceiptEdit",
				"CashBookPostExchangeRateVariationForm", "CashBookPostForm", "CashBookReconciliationReportEdit",
				"CashBookStatementTransactionAnalysisImportForm", "CashBookStatementTransactionBrowse",
				"CashBookTillReceiptBrowse" } },

			{ "Stock", new string[] {
				"BinLocationBrowse", "BinLocationManagementEdit", "BinLocationReportEdit", "ConsolidateDuplicatedStockBranchRecordsForm",
				"DeleteAllNonBinLocatedStockItesmsForm", "DeleteUnusedStockCategoriesForm",
				"GarleRix.MakeTALDAZADiscountGroupForm", "GarleRixBrowse", "GarleRixCategoryBrowse", "GarleRixDiscountGroupBrowse",
				"GarleRixDiscountGroupAdditionsReportEdit", "GarleRixDiscountGroupReportEdit",
				"GarleRixRegistrationForm", "NegativeStockReportEdit", "NewStockAdjustmentEdit", "NonStockReturnsReportEdit",
				"StockAverageCostExceptionReportEdit", "StockBillOfMaterialBrowse", "StockBinLocationLabelReportEdit",
				"StockBranchAverageCostInconsistenciesForm", "StockBranchBinLocationImportForm", "StockBranchClearanceAdjustmentEdit",
				"StockBrowse", "StockCategoryBrowse", "StockCloseMonthForm",
				"StockBranchImportReorderLevelForm", "StockBranchMonthCheckForm", "StockConsolidateForm",
				"StockDuplicateCodesDisplayForm", "StockExpectedToOrderReportEdit", "StockExportForGarleRixFileForm",
				"StockExportLowMarginStockForm", "StockFileDrivenStockAdjustmentForm", "StockGroupBrowse",
				"StockGroupConsolidateForm", "StockInconsistenciesInOtherDatabaseReportEdit",
				"StockKitComponentImportForm", "StockKitExportForm",
				"StockListBrowse", "StockListingReportEdit", "StockManagementReportEdit", "StockManagerEdit",
				"StockMissingBinLocationReportEdit", "StockProposalBrowse", "StockQuickBinLocationChangeForm",
				"StockReceivableCodeImportForm", "StockSupplierCodeImportForm", "StockTakeBrowse", "StockTransferBrowse",
				"UpdateFromGarleRixForm" } },

			{ "Receivables", new string[] {
				"CompareReceivableAccountPricingForm", "CustomerInvoiceAnalysisReportEdit", "DiscountGroupBrowse",
				"DiscountGroupConsolidateForm", "InvoiceAnalysisByCustomerReportEdit",
				"InvoiceAnalysisByRegionReportEdit", "InvoiceAnalysisReportEdit",
				"InvoicedPackingSlipAnalysisReportEdit", "MarginSummaryReportEdit", "PackingSlipAnalysisReportEdit",
				"Receivable.ReceivableEmailDeliveryReportEdit", "ReceivableAccountBrowse", "ReceivableAccountContractGroupReportEdit",
				"ReceivableAccountDeliveryAddressBrowse", "ReceivableAccountResetWebUserAccessForm",
				"ReceivableAccountTrialBalanceReportEdit", "ReceivableAccountTypeBrowse", "ReceivableActivityReportEdit",
				"ReceivableBranchPerformanceSummaryReportEdit", "ReceivableCloseMonthForm",
				"ReceivableCompanyMonthSummaryReportEdit", "ReceivableCompanyPerformanceSummaryReportEdit",
				"ReceivableContractBrowse", "ReceivableContractGroupBrowse", "ReceivableContractGroupReportEdit",
				"ReceivableContractReportEdit", "ReceivableContractSummaryReportEdit", "ReceivableEntityGroupSyncForm",
				"ReceivableImportOtherDatabaseSalesQuoteForm", "ReceivableInvoiceAnalysisAcrossMonthReportEdit",
				"ReceivableInvoiceCreateForm", "ReceivableInvoicePromotionReportEdit",
				"ReceivableOverdueAccountReportEdit", "ReceivableOverdueManagementBrowse",
				"ReceivableRecurringInvoiceBrowse", "ReceivableRecurringInvoiceCreateForm", "ReceivableStatementCreateForm",
				"ReceivableStatementInvoiceDeliveryManagementForm", "ReceivableStockCodeQuickEdit", "ReceivableStockConfidentialReportEdit",
				"ReceivableStockReportEdit", "ReceivableUnallocatedInvoiceReportEdit",
				"ReceivableWriteOffSmallBalancesForm", "SalesPromotionBrowse" } },

			{ "Sales", new string[] {
				"SalesOrderBackOrderReportEdit", "SalesOrderBrowse", "SalesOrderIssuesReportEdit", "SalesOrderRunningBrowse",
				"SalesQuoteBrowse", "SalesQuoteWonLostPendingMonthlyGraphReportEdit",
				"SalesQuoteWonLostPendingReportEdit" } },

			{ "Payables", new string[] {
				"PayableAccountBrowse", "PayableAccountConsolidateForm", "PayableAccountTrialBalanceReportEdit",
				"PayableAccountTypeBrowse", "PayableCloseMonthForm", "PayableContractExportForm",
				"PayableContractLoadFileForm", "PayableContractReportEdit", "PayableDeliveryNoteAnalysisEdit",
				"PayableDetailedPaymentsDueReportEdit", "PayableInvoiceAnalysisReportEdit",
				"PayableInvoiceBrowse", "PayableInvoiceContractVarianceReportEdit", "PayableManagePaymentsForm",
				"PayableRebateBrowse", "PayableRebateValidationReportEdit",
				"PayableUnallocatedInvoiceReportEdit", "PurchaseOrderBrowse", "PurchaseOrderETAReportEdit",
				"PurchaseOrderLinesOutstandingReportEdit", "PurchaseOrderPendingCreditReportEdit",
				"PurchaseOrderReportEdit" } },

			{ "Payroll", new string[] {
				"CertificateOfEarningsReportEdit", "PayCreateDirectCreditForm", "PayCreatePayForm",
				"PayDeductionScheduleReportEdit", "PayDetailBrowse", "PayGroupBrowse", "PayImportStandardForm",
				"PayItemBrowse", "PayManagerEdit", "PayProcessPayForm", "PaySuperScheduleReportEdit" } },

			{ "Fixed Assets", new string[] {
				"FixedAssetBrowse", "FixedAssetCloseMonthForm", "FixedAssetManagerEdit", "FixedAssetOpenAssetImportCsv",
				"FixedAssetPostDepreciationForm", "FixedAssetPostTransactionForm", "FixedAssetTypeBrowse" } },

			{ "Job Costing", new string[] {
				"JobCostingBrowse", "JobCostingSheetReportEdit" } },
		};

		private MenuStrip menuStrip;
		private StatusStrip statusStrip;
		private ToolStripStatusLabel statusLabel;

		public MainForm()
		{
			this.IsMdiContainer = true;
			// As a window closes the one behind it comes forward, as on .NET: under Mono the main window, losing its
			// active window, would select the first window in its tab order (the first opened) and bring that forward.
			MdiClient client = this.Controls.OfType<MdiClient>().Single();
			// When the last child window closes, no window is activated.
			client.ControlRemoved += delegate { if (client.Controls.Count > 0) ((Form)client.Controls[0]).Activate(); };
			this.Text = "Veldazo - " + ClientApplicationManager.Instance.DatabaseName + " - " + ClientApplicationManager.Instance.UserDescription;
			this.Size = new Size(1200, 800);
			this.Icon = Image.IconVeldazo;
			this.menuStrip = new MenuStrip();
			this.menuStrip.Name = "menuStrip";
			// Flow layout lets the module menus wrap onto more rows.
			this.menuStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
			foreach (KeyValuePair<string, string[]> module in ModuleScreens)
			{
				ToolStripMenuItem moduleMenu = new ToolStripMenuItem(module.Key);
				foreach (string screen in module.Value)
				{
					// Names whose class is not a Form in this assembly are left out; OpenScreen
					// runs the same check again.
					if (GetScreenType(screen) != null)
					{
						string name = screen;
						// The caption splits the whole entry at each lowercase-to-uppercase
						// boundary, so 'AccountImportForm IsPayableAccount' shows as 'Account
						// Import Form Is Payable Account'. Runs of capitals stay joined to the
						// word that follows, so 'ProcessGSTChangeForm' becomes 'Process GSTChange
						// Form'.
						ToolStripMenuItem item = new ToolStripMenuItem(Regex.Replace(name, "(?<=[a-z])(?=[A-Z])", " "));
						item.Name = name;
						item.Click += delegate { this.OpenScreen(name); };
						moduleMenu.DropDownItems.Add(item);
					}
				}
				// A module with no screens in this build still shows its menu, greyed out.
				moduleMenu.Enabled = moduleMenu.DropDownItems.Count > 0;
				this.menuStrip.Items.Add(moduleMenu);
				// A menu taller than the screen is split into menus that fit (Stock, Stock 2, …): Mono's drop-down menus don't scroll.
				ToolStripItem[] items = moduleMenu.DropDownItems.Cast<ToolStripItem>().ToArray();
				// The number of menus needed is the drop-down's preferred height divided by the
				// working-area height less 100, plus 1. For example, a 2500-pixel drop-down on a
				// 1040-pixel working area gives 2500 / 940 = 2 in integer division, so 3 parts.
				int parts = moduleMenu.DropDown.PreferredSize.Height / (Screen.PrimaryScreen.WorkingArea.Height - 100) + 1;
				for (int part = 1; part < parts; part++)
				{
					ToolStripMenuItem partMenu = new ToolStripMenuItem(module.Key + " " + (part + 1));
					// Each part holds the item count divided by parts, rounded up, and part k
					// takes the items starting at k times that size; part 0 stays in the original
					// menu. For example, 50 items in 3 parts gives 17 each: items 0–16 stay, 17–33
					// move to 'Stock 2' and 34–49 move to 'Stock 3'.
					foreach (ToolStripItem item in items.Skip(part * ((items.Length + parts - 1) / parts)).Take((items.Length + parts - 1) / parts))
					{
						moduleMenu.DropDownItems.Remove(item);
						partMenu.DropDownItems.Add(item);
					}
					this.menuStrip.Items.Add(partMenu);
				}
			}
			ToolStripMenuItem windowMenu = new ToolStripMenuItem("Window");
			this.menuStrip.Items.Add(windowMenu);
			// With MdiWindowListItem set, the menu strip lists the open child windows under
			// Window.
			this.menuStrip.MdiWindowListItem = windowMenu;
			this.statusStrip = new StatusStrip();
			this.statusLabel = new ToolStripStatusLabel();
			this.statusLabel.Name = "statusLabel";
			this.statusStrip.Items.Add(this.statusLabel);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.menuStrip);
			this.MainMenuStrip = this.menuStrip;
		}

		public static Type GetScreenType(string name)
		{
			// Only the text before the first space is the class name. The lookup runs in this
			// assembly under namespace Veldazo and returns null for a missing type or for a type
			// that is not a Form.
			Type type = typeof(MainForm).Assembly.GetType("Veldazo." + name.Split(' ')[0]);
			return type != null && typeof(Form).IsAssignableFrom(type) ? type : null;
		}

		/// <summary>
		/// Opens the screen of that class name in this window; a screen that refuses to open (a
		/// security role the user lacks, say) says why on the status strip.
		/// </summary>
		public Form OpenScreen(string name)
		{
			try
			{
				Type type = GetScreenType(name);
				if (type == null)
				{
					throw new Exception("There is no screen " + name);
				}
				// A screen made with the program's settings (its constructor takes them) gets App.config's.
				Form form = type.GetConstructor(new Type[] { typeof(System.Collections.Specialized.NameValueCollection) }) != null
					? (Form)Activator.CreateInstance(type, System.Configuration.ConfigurationManager.AppSettings)
					: (Form)Activator.CreateInstance(type);
				// The settings constructor is used when the class has one; otherwise a
				// parameterless constructor must exist, and if it doesn't, the exception lands in
				// the catch.
				foreach (string field in name.Split(' ').Skip(1))
				{
					// GetField finds only public fields. A name with no matching field returns
					// null, and the resulting exception ends up on the status strip.
					type.GetField(field).SetValue(form, true);
				}
				form.MdiParent = this;
				// A screen that loads its data in a Show of its own (one that hides Form.Show) is
				// shown through it.
				type.GetMethod("Show", Type.EmptyTypes).Invoke(form, null);
				// A successful open clears any earlier message.
				this.statusLabel.Text = "";
				return form;
			}
			catch (Exception ex)
			{
				// Exceptions from a reflected constructor or Show arrive wrapped in
				// TargetInvocationException, so the inner message is shown whenever there is one.
				this.statusLabel.Text = (ex.InnerException ?? ex).Message;
				// Callers get null when the screen could not be opened.
				return null;
			}
		}
	}
}
