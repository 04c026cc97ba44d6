/*
 * Holds the pricing state for one sales line and works out the supplier cost and the customer
 * price for it. The item is set either as a stocked item through SetStock or from a GarleRix
 * record through SetGarleRix, and SetGarleRix can hand over to SetStock when the record maps to a
 * stock item. Both price methods check garleRixDR first and use the stock path only when it is
 * null. SetBranch must run before SetPayablePriceDetails, which does nothing while branchOid is
 * zero. SetReceivableAccount must run before SetReceivablePriceDetails. SetQuantity reruns the
 * payable and receivable calculations, and each reads results that the other left behind.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Veldazo
{
    /// <summary>
    /// Fields persist between calls and each setter resets only the fields it assigns, so a value
    /// stays until a later call overwrites it.
    /// </summary>
    public class StockAndGarleRixLineHelper
    {
        #region Privates

        /// <summary>
        /// Branch used to find GarleRix contracts. While it is zero, SetPayablePriceDetails clears
        /// its outputs and returns.
        /// </summary>
        private int branchOid;
        private BranchDR branchDR;
        /// <summary>
        /// Branch used for the stocked-item cost lookup. It equals branchOid unless the branch
        /// names a different sales order posting branch.
        /// </summary>
        private int salesOrderPostingBranchOid;
        /// <summary>
        /// A non-null value makes this a GarleRix line, and both price methods check it before
        /// stockDR.
        /// </summary>
        private GarleRixDR garleRixDR;
        /// <summary>
        /// On a GarleRix line this may still hold the override stock item, which supplies buying
        /// instructions, the selling note and StockOid, but not pricing.
        /// </summary>
        private StockDR stockDR;
        /// <summary>
        /// SetStock compares this by reference to skip reloading when it gets the same DataSet
        /// instance again.
        /// </summary>
        private DataSet stockDS;
        private StockGroupDR stockGroupDR;
        private StockCategoryDR stockCategoryDR;
        /// <summary>
        /// List price from the stock item or the GarleRix record. It is passed into GarleRix
        /// receivable pricing and is the fallback margin cost when no cost is found.
        /// </summary>
        private decimal sellingPrice;
        private int discountGroupOid;
        private int stockGroupOid;
        private int stockCategoryOid;
        private string buyingInstructions;
        private string sellingNote;
        private string unitDescription;

        /// <summary>
        /// Taken from the stock category override first, then from the receivable manager, and set
        /// to zero for GarleRix lines.
        /// </summary>
        private decimal lowMarginThreshold;
        /// <summary>
        /// Assigned only in SetGarleRix, from the supplier record, and passed only into GarleRix
        /// receivable pricing.
        /// </summary>
        private int overrideDiscountGroupForGarleRixSalesOid;
        /// <summary>
        /// SetReceivablePriceDetails replaces a zero or negative value with 1 and keeps that value
        /// in this field.
        /// </summary>
        private decimal quantity;

        /// <summary>
        /// Set by SetPayableAccount, by the stock item's preferred account, by the GarleRix lookup,
        /// or by the best GarleRix contract, whichever runs last.
        /// </summary>
        private int payableAccountOid;
        private decimal costDiscountPercent;
        /// <summary>
        /// Cost used for margin reporting. On GarleRix lines it also feeds cost-plus customer
        /// pricing.
        /// </summary>
        private decimal costPriceMarginReport;
        private decimal costPriceContractRef;
        private string supplierContractRef;
        private decimal rebatePercent;
        /// <summary>
        /// Filled by SetPayablePriceDetails. SetReceivablePriceDetails sets a RowFilter and Sort on
        /// its DefaultView, and these remain on the view afterwards.
        /// </summary>
        private DataTable payableContractDT;
        private PayableContractDR bestPayableContractDR;
        private PayableContractDR worstPayableContractDR;
        /// <summary>
        /// Contract that matches the customer's supplier contract reference. It is rebuilt on every
        /// SetReceivablePriceDetails call.
        /// </summary>
        private PayableContractDR specificPayableContractDR;
        /// <summary>
        /// Rebate row for GarleRix lines, from the discount group, stock group, override or best
        /// contract. SetStock clears it.
        /// </summary>
        private RebateDR supplierRebateDR;

        private ReceivableAccountDR receivableAccountDR;
        private int receivableAccountOid;
        private decimal accountPrice;
        private decimal accountDiscountPercent;
        private decimal accountCostPlusMarginPercent;
        private string accountPriceReference;
        private string accountSupplierContractReference;
        private AccountDR accountDR;
        private AccountTypeDR accountTypeDR;
        private TaxDR accountTaxDR;
        private decimal accountExcludingTaxAmount;
        private decimal accountTotalTaxAmount;
        private decimal accountIncludingTaxAmount;
        private decimal accountDiscountedPrice;
        private decimal marginProtectionClaimPercent;
        private decimal specificCostPriceContractRef;
        /// <summary>
        /// Assigned only on the GarleRix branch of SetReceivablePriceDetails.
        /// </summary>
        private ReceivableContractDR receivableContractDR;
        #endregion

        /// <summary>
        /// Zero selects the database manager's default branch. The branch is then loaded to see
        /// whether its sales orders post elsewhere. Example: branch 3 with posting branch 7 gives
        /// branchOid 3 and salesOrderPostingBranchOid 7. A posting branch of 0 leaves both at 3.
        /// </summary>
        public void SetBranch(int branchOid)
        {
            this.branchOid = branchOid;
            if (branchOid == 0)
            {
                this.branchOid = Veldazo.ClientApplicationManager.Instance.DatabaseManagerDR.DefaultBranch;
            }

            // get sales order posting branch
            CommonService commonService = Veldazo.ClientApplicationManager.Instance.Factory.GetCommonService();
            DataSet branchDS = commonService.GetBranchDataSet(false, this.branchOid);
            BranchDR branchDR = new BranchDR(branchDS);
            this.salesOrderPostingBranchOid = this.branchOid;
            if (branchDR.SalesOrderPostingBranch > 0)
            {
                this.salesOrderPostingBranchOid = branchDR.SalesOrderPostingBranch;
            }
        }

        /// <summary>
        /// Loads a stocked item and all the values derived from it. If the same DataSet instance
        /// arrives again, the method returns at once, so the rebate override is not reapplied
        /// either. The price details are not recomputed here.
        /// </summary>
        public void SetStock(DataSet stockDS, int overrideRebateOid)
        {
            if (this.stockDS == stockDS)
            {
                return;
            }

            this.stockDS = stockDS;
            // Clearing garleRixDR makes this a stocked-item line, which switches both price
            // calculations to the stock branch.
            this.supplierRebateDR = null;
            this.garleRixDR = null;
            this.stockDR = new StockDR(stockDS);
            this.sellingPrice = this.StockDR.SellingPrice;
            this.discountGroupOid = this.StockDR.OverrideDiscountGroup;
            this.stockGroupOid = this.StockDR.StockGroup;
            // Reset so that an item with no stock group ends with no category and no category
            // threshold.
            this.stockCategoryOid = 0;

            // get payable account from stock
            this.payableAccountOid = this.StockDR.PreferredPayableAccount;

            StockService stockService = Veldazo.ClientApplicationManager.Instance.Factory.GetStockService();

            // get stock group and stock category
            if (stockGroupOid != 0)
            {
                DataSet groupDS = stockService.GetStockGroupDataSet(false, stockGroupOid);
                this.stockGroupDR = new StockGroupDR(groupDS);
                this.stockCategoryOid = this.StockGroupDR.StockCategory;
            }

            // The category override has priority, and the receivable manager value is used only
            // when the category gives zero. Example: category 15 and manager 10 gives 15. Category
            // 0 and manager 10 gives 10.
            this.lowMarginThreshold = 0;
            if (this.stockCategoryOid != 0)
            {
                DataSet categoryDS = stockService.GetStockCategoryDataSet(this.stockCategoryOid);
                this.stockCategoryDR = new StockCategoryDR(categoryDS);
                this.lowMarginThreshold = this.stockCategoryDR.OverrideLowMarginPopupThreshold;
            }

            // get receivable manager
            ReceivableService receivableService = Veldazo.ClientApplicationManager.Instance.Factory.GetReceivableService();
            ReceivableManagerDR receivableManagerDR = receivableService.GetReceivableManagerDR();

            if (this.lowMarginThreshold == 0 && receivableManagerDR.LowMarginPopupThreshold != 0)
            {
                this.lowMarginThreshold = receivableManagerDR.LowMarginPopupThreshold;
            }

            this.buyingInstructions = this.StockDR.BuyingInstructions;
            this.unitDescription = this.StockDR.UnitDescription;
            this.sellingNote = this.StockDR.SellingNote;

            // rebatePercent is reset here, so a stock without a Rebate row reports no rebate.
            this.rebatePercent = 0;
            // The Rebate table is optional and is read only when it exists and has rows.
            if (stockDS.Tables.Contains("Rebate"))
            {
                DataTable rebateDT = stockDS.Tables["Rebate"];
                if (rebateDT.Rows.Count > 0)
                {
                    RebateDR rebateDR = new RebateDR(stockDS.Tables["Rebate"]);
                    this.rebatePercent = rebateDR.RebatePercent;
                }
            }

            // A non-zero override replaces the stock item's own rebate percent. Example: a stock
            // rebate of 2 with an override rebate of 5 percent leaves 5.
            if (overrideRebateOid != 0)
            {
                PayableService payableService = Veldazo.ClientApplicationManager.Instance.Factory.GetPayableService();
                DataSet rebateDS = payableService.GetRebateDataSet(overrideRebateOid);
                RebateDR rebateDR = new RebateDR(rebateDS);
                this.rebatePercent = rebateDR.RebatePercent;
            }
        }

        /// <summary>
        /// Tries three sources in order. First, a stock item already linked to this record for the
        /// supplier. Second, a stock item found or created when the stock manager allows it. Third,
        /// a GarleRix line priced from the record itself, optionally backed by an override stock
        /// item. The first two sources load the item's data set, pass it to SetStock, which clears
        /// garleRixDR, and return.
        /// </summary>
        public void SetGarleRix(GarleRixDR garleRixDR, int overrideRebateOid)
        {
            CommonService commonService = Veldazo.ClientApplicationManager.Instance.Factory.GetCommonService();
            StockService stockService = Veldazo.ClientApplicationManager.Instance.Factory.GetStockService();
            PayableService payableService = Veldazo.ClientApplicationManager.Instance.Factory.GetPayableService();
            ReceivableService receivableService = Veldazo.ClientApplicationManager.Instance.Factory.GetReceivableService();

            // Cleared so that no earlier item survives unless one of the paths below sets one.
            this.stockDR = null;
            // If this lookup throws, the exception is swallowed and payableAccountOid keeps its
            // earlier value. That value then drives the linked-item check and the supplier
            // override below.
            try
            {
                payableAccountOid = payableService.GetPayableAccountForGarleRix(garleRixDR.Row);
            }
            catch
            {

            }

            // check if we already imported this one
            string sql = "";
            // Keyed on the supplier and the record's code. A non-zero result is the oid of the
            // linked stock item.
            int stockItemAddedToGarleRixOid = payableService.CheckAndReturnStockItemOidIfGarleRixLinked(payableAccountOid, garleRixDR.Code);
            if (stockItemAddedToGarleRixOid != 0)
            {
                DataSet tableDS = stockService.GetStockDataSet(false, stockItemAddedToGarleRixOid, true, false, false, false, false, false, false, true);
                this.stockDR = new StockDR(tableDS);
                this.SetStock(tableDS, overrideRebateOid);
                return;
            }

            // check in stock manager
            StockManagerDR stockManagerDR = stockService.GetStockManagerDR();
            if (stockManagerDR.GarleRixMakeNewStockWhenImporting)
            {
                // The national supplier is read through the separate GarleRix factory, not the
                // main factory.
                CommonService factoryService = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService();
                sql = "SELECT * FROM NationalSupplier where oid = " + garleRixDR.NationalSupplier;
                DataTable nationalSupplierDT = factoryService.GetDataTableFromSql(sql);
                NationalSupplierDR nationalSupplierDR = new NationalSupplierDR(nationalSupplierDT);
                // create a new stock if it doesn't exist
                stockItemAddedToGarleRixOid = stockService.GetOrMakeStockItemFromGarleRixOrZero(garleRixDR, nationalSupplierDR, Veldazo.ClientApplicationManager.Instance.IsDalderoVeldazoClient);
                if (stockItemAddedToGarleRixOid != 0)
                {
                    DataSet newStockDS = stockService.GetStockDataSet(false, stockItemAddedToGarleRixOid, true, false, false, false, false, false, false, true);
                    // this.stockDS is left for SetStock to assign, so the group, threshold, notes
                    // and rebate are loaded for the created item.
                    this.stockDR = new StockDR(newStockDS);
                    this.SetStock(newStockDS, overrideRebateOid);
                    return;
                }
            }

            // override stock
            int overrideStockOid = stockManagerDR.StockToUseForGarleRixImport;
            this.overrideDiscountGroupForGarleRixSalesOid = 0;
            if (payableAccountOid != 0)
            {
                DataSet tableDS = payableService.GetPayableAccountDataSet(false, payableAccountOid);
                PayableAccountDR supplierdDR = new PayableAccountDR(tableDS);
                if (supplierdDR.OverrideGarleRix != 0)
                {
                    overrideStockOid = supplierdDR.OverrideGarleRix;
                }
                this.overrideDiscountGroupForGarleRixSalesOid = supplierdDR.OverrideDiscountGroupForGarleRixSales;
            }

            // With no override stock, stockDR stays null and stockDS keeps whatever it held
            // before.
            if (overrideStockOid != 0)
            {
                this.stockDS = stockService.GetStockDataSet(false, overrideStockOid, false, false, false, false, false, false, false, false);
                this.stockDR = new StockDR(this.stockDS);
            }

            // Setting garleRixDR marks this as a garlerix line for both price
            // calculations.
            this.garleRixDR = garleRixDR;
            // These are reset so that values from an earlier item do not carry into this GarleRix
            // line.
            this.lowMarginThreshold = 0;
            this.sellingPrice = this.GarleRixDR.Price;
            this.discountGroupOid = 0;
            this.stockGroupOid = 0;
            this.stockCategoryOid = 0;
            this.rebatePercent = 0;
            this.supplierRebateDR = null;

            // The discount group's rebate is taken first. The stock group's rebate is used only
            // when the discount group gave none.
            int rebateOid = 0;

            // discount group
            sql = "SELECT * from DiscountGroup where code = '" + HelperString.SqlSafe(this.garleRixDR.GarleRixDiscountGroupCode) + "'";
            DataTable dt = commonService.GetDataTableFromSql(sql);
            // Only the first matching row is used. A code with no match leaves that oid at zero.
            if (dt.Rows.Count > 0)
            {
                this.discountGroupOid = HelperObject.ObjectToInt(dt.Rows[0]["Oid"]);
                rebateOid = HelperObject.ObjectToInt(dt.Rows[0]["Rebate"]);
            }

            // stock group
            sql = "SELECT * from StockGroup where code = '" + HelperString.SqlSafe(this.garleRixDR.GarleRixGroupCode) + "'";
            dt = commonService.GetDataTableFromSql(sql);
            if (dt.Rows.Count > 0)
            {
                this.stockGroupOid = HelperObject.ObjectToInt(dt.Rows[0]["Oid"]);
                this.stockCategoryOid = HelperObject.ObjectToInt(dt.Rows[0]["StockCategory"]);
                if (rebateOid == 0)
                {
                    rebateOid = HelperObject.ObjectToInt(dt.Rows[0]["Rebate"]);
                }
            }

            // rebate
            if (rebateOid > 0 && overrideRebateOid == 0)
            {
                DataSet rebateDS = payableService.GetRebateDataSet(rebateOid);
                this.supplierRebateDR = new RebateDR(rebateDS);
                this.rebatePercent = supplierRebateDR.RebatePercent;
            }

            // override rebate
            if (overrideRebateOid != 0)
            {
                DataSet rebateDS = payableService.GetRebateDataSet(overrideRebateOid);
                this.supplierRebateDR = new RebateDR(rebateDS);
                this.rebatePercent = supplierRebateDR.RebatePercent;
            }

            // Taken from the override stock item when there is one. An empty result falls back to
            // the fixed text below.
            this.buyingInstructions = this.StockDR != null ? this.StockDR.BuyingInstructions : "";

            if (string.IsNullOrEmpty(this.buyingInstructions))
            {
                this.buyingInstructions = "Buy in via GarleRix File";
            }

            this.sellingNote = this.StockDR != null ? this.StockDR.SellingNote : "";
            // The unit description always comes from the record, even when an override stock item
            // is present.
            this.unitDescription = this.garleRixDR.UnitDescription;
        }

        /// <summary>
        /// Returns at once for the same oid, so the loaded account rows are kept. Otherwise it
        /// clears the four account rows and, for a non-zero oid, reloads them. The price details
        /// are not recomputed here.
        /// </summary>
        public void SetReceivableAccount(int receivableAccountOid)
        {
            if (this.receivableAccountOid == receivableAccountOid)
            {
                return;
            }
            this.receivableAccountOid = receivableAccountOid;

            this.accountDR = null;
            this.accountTypeDR = null;
            this.accountTaxDR = null;
            this.receivableAccountDR = null;

            if (this.receivableAccountOid == 0)
            {
                return;
            }

            AccountService accountService = Veldazo.ClientApplicationManager.Instance.Factory.GetAccountService();
            DataSet accountDS = accountService.GetAccountDataSet(receivableAccountOid);
            this.accountDR = new AccountDR(accountDS);
            // Uses the first row of the AccountType and V7Tax tables, so the account data set must
            // contain a row in each.
            this.accountTypeDR = new AccountTypeDR(accountDS.Tables["AccountType"].Rows[0]);
            this.accountTaxDR = new TaxDR(accountDS.Tables["V7Tax"].Rows[0]);

            ReceivableService receivableService = Veldazo.ClientApplicationManager.Instance.Factory.GetReceivableService();
            DataSet ds = receivableService.GetReceivableAccountDataSet(false, receivableAccountOid, false, false);
            this.receivableAccountDR = new ReceivableAccountDR(ds);
        }

        /// <summary>
        /// Works out the customer price, discount and tax amounts for the current quantity. It
        /// reads costPriceMarginReport and payableContractDT from the last SetPayablePriceDetails
        /// call.
        /// </summary>
        public void SetReceivablePriceDetails()
        {
            // The replacement is kept, so after this call the Quantity property reads 1 for a
            // quantity of 0.
            if (this.quantity <= 0)
            {
                this.quantity = 1;
            }
            this.accountDiscountPercent = 0;
            this.accountPrice = 0;
            this.accountPriceReference = "";
            this.accountSupplierContractReference = "";
            this.marginProtectionClaimPercent = 0;

            // With no account, the method returns before the tax calculation and the contract
            // match.
            if (this.receivableAccountOid == 0)
            {
                this.accountPrice = 0;
                this.accountDiscountPercent = 0;
                this.accountDiscountedPrice = 0;
                return;
            }

            ReceivableService receivableService = Veldazo.ClientApplicationManager.Instance.Factory.GetReceivableService();
            if (garleRixDR != null)
            {
                // Garlerix lines are priced from discount group, stock group and list price
                // because there is no stock oid. The supplier override discount group is passed as
                // well, and costPriceMarginReport feeds any cost-plus pricing, so payable details
                // must already be current.
                this.receivableContractDR = receivableService.ReceivableAccountFindDiscountRateAndPriceGivenDiscountGroupAndOrStockGroup(this.receivableAccountOid, DateTime.Today, this.quantity, overrideDiscountGroupForGarleRixSalesOid, this.discountGroupOid, this.stockGroupOid, this.sellingPrice, this.costPriceMarginReport, out this.accountPrice, out this.accountDiscountPercent, out this.accountPriceReference, out this.accountSupplierContractReference, out this.accountCostPlusMarginPercent, out this.marginProtectionClaimPercent);
            }
            else if (stockDR != null)
            {
                receivableService.ReceivableAccountFindDiscountRateAndPrice(this.receivableAccountOid, DateTime.Today, this.stockDR.Oid, this.quantity, out this.accountPrice, out this.accountDiscountPercent, out this.accountPriceReference, out this.accountSupplierContractReference);
            }
            // Needs accountTaxDR, which SetReceivableAccount loads for any non-zero account. When
            // the line has neither a GarleRix record nor a stock item, a price and discount of
            // zero go into the calculator.
            HelperMath.LineCalculator lineCalculator = new HelperMath.LineCalculator(this.quantity, this.accountPrice, this.accountDiscountPercent, this.accountTaxDR.TaxRate1, this.accountTaxDR.TaxDecimalPlace1, this.accountTaxDR.TaxRate2, this.accountTaxDR.TaxDecimalPlace2, this.accountTaxDR.Tax2IncludesTax1, this.accountTaxDR.TaxRate3, this.accountTaxDR.TaxDecimalPlace3, this.accountTaxDR.Tax3IncludesTax1, this.accountTaxDR.Tax3IncludesTax2);

            this.accountExcludingTaxAmount = lineCalculator.ExcludingTaxAmount;
            this.accountTotalTaxAmount = lineCalculator.TotalTaxAmount;
            this.accountIncludingTaxAmount = lineCalculator.IncludingTaxAmount;
            this.accountDiscountedPrice = lineCalculator.DiscountedPrice;

            // if we have a contract reference get the contract too for display to the user
            this.specificPayableContractDR = null;
            this.specificCostPriceContractRef = 0;

            // Matches the customer's supplier contract reference against the stock-supplier
            // contracts. ToString("d") writes the enum as its number. Sorting by NettPrice puts
            // the cheapest match first. Example: matches at 9.50 and 8.75 choose 8.75, which also
            // replaces supplierContractRef.
            if (this.payableContractDT != null && this.payableContractDT.Rows.Count > 0 && !string.IsNullOrEmpty(this.accountSupplierContractReference))
            {
                this.payableContractDT.DefaultView.RowFilter = "PayableContractType =" + PayableService.enumPayableContractType.StockSupplier.ToString("d") + " AND SupplierContractRef = '" + HelperString.SqlSafe(this.accountSupplierContractReference) + "'";
                this.payableContractDT.DefaultView.Sort = "NettPrice";
                if (this.payableContractDT.DefaultView.Count >= 1)
                {
                    this.specificPayableContractDR = new PayableContractDR(this.payableContractDT.DefaultView[0].Row);
                    this.specificCostPriceContractRef = this.specificPayableContractDR.NettPrice;
                    this.supplierContractRef = this.specificPayableContractDR.SupplierContractRef;
                }
            }

        }

        /// <summary>
        /// Only stores the oid. SetPayablePriceDetails may overwrite it with the stock item's
        /// preferred account or with the best GarleRix contract's account.
        /// </summary>
        public void SetPayableAccount(int payableAccountOid)
        {
            this.payableAccountOid = payableAccountOid;
        }

        /// <summary>
        /// Works out the supplier cost. The outputs are reset first so that an early return leaves
        /// zeros and an empty reference. The customer contract reference used here comes from the
        /// previous receivable calculation.
        /// </summary>
        public void SetPayablePriceDetails()
        {
            this.costDiscountPercent = 0;
            this.costPriceMarginReport = 0;
            this.costPriceContractRef = 0;
            this.supplierContractRef = "";

            if (this.branchOid == 0)
            {
                return;
            }

            if (!string.IsNullOrEmpty(this.accountSupplierContractReference))
            {
                this.supplierContractRef = this.accountSupplierContractReference;
            }

            PayableService payableService = Veldazo.ClientApplicationManager.Instance.Factory.GetPayableService();
            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
            DatabaseManagerDR dbManagerDR = Veldazo.ClientApplicationManager.Instance.DatabaseManagerDR;
            CommonService commonService = Veldazo.ClientApplicationManager.Instance.Factory.GetCommonService();

            // Starts as an empty table so callers get a non-null table when no contracts are
            // loaded. The stock path replaces it only when the returned data set has a table.
            this.payableContractDT = new DataTable("PayableContract");

            if (garleRixDR != null)
            {
                // The best and worst contracts are chosen from the same contract table for the
                // current quantity.
                this.payableContractDT = payableService.GetDataTableOfValidContractsForGarleRix(this.GarleRixDR.Row, this.branchOid);
                this.bestPayableContractDR = PayableContractDR.GetPayableContractBestStandardForGarleRix(this.payableContractDT, this.GarleRixDR, this.quantity, dbManagerDR);
                this.worstPayableContractDR = PayableContractDR.GetPayableContractWorstStandardForGarleRix(this.payableContractDT, this.GarleRixDR, this.quantity, dbManagerDR);

                if (this.bestPayableContractDR != null)
                {
                    this.supplierContractRef = this.bestPayableContractDR.SupplierContractRef;
                    this.costPriceContractRef = this.bestPayableContractDR.NettPrice;
                    this.costDiscountPercent = this.bestPayableContractDR.DiscountPercent;
                    // When the best contract gives a discount, the reference cost is the record's
                    // list price rather than the nett price. Example: price 100 with discount 20
                    // gives a contract reference of 100 and a cost discount of 20.
                    if (this.costDiscountPercent > 0)
                    {
                        this.costPriceContractRef = this.garleRixDR.Price;
                    }
                    // The best contract decides the supplier, which replaces any account found
                    // from the garlerix record.
                    this.payableAccountOid = this.bestPayableContractDR.PayableAccount;
                    if (this.bestPayableContractDR.Rebate > 0)
                    {
                        DataSet rebateDS = payableService.GetRebateDataSet(this.bestPayableContractDR.Rebate);
                        this.supplierRebateDR = new RebateDR(rebateDS);
                        this.rebatePercent = this.supplierRebateDR.RebatePercent;
                    }
                }

                // The margin report uses the worst contract's nett price, while the contract
                // reference and supplier come from the best contract.
                if (this.worstPayableContractDR != null)
                {
                    this.costPriceMarginReport = this.worstPayableContractDR.NettPrice;
                }
                else
                {
                    // With no worst contract, the margin cost comes from the record. For a
                    // buy-price-only record or a zero discount it is the buy price. Otherwise it
                    // is the discounted list price. Example: price 200 with discount 25 gives
                    // GetDiscountedPrice(200, 25) as the margin cost and 200 as the reference.
                    if (Veldazo.ClientApplicationManager.Instance.IsDalderoVeldazoClient)
                    {
                        this.supplierContractRef = "TALDAZA";
                        if (this.garleRixDR.IsBuyPriceOnly || this.garleRixDR.DiscountPercent == 0)
                        {
                            this.costPriceMarginReport = this.garleRixDR.BuyPrice;
                            this.costDiscountPercent = 0;
                            this.costPriceContractRef = this.costPriceMarginReport;
                        }
                        else
                        {
                            this.costPriceMarginReport = HelperMath.GetDiscountedPrice(this.garleRixDR.Price, this.garleRixDR.DiscountPercent);
                            this.costPriceContractRef = this.garleRixDR.Price;
                            this.costDiscountPercent = this.garleRixDR.DiscountPercent;
                        }
                    }
                    else
                    {
                        this.costPriceContractRef = this.garleRixDR.Price;
                    }
                }

                // This fallback runs before the rebate adjustment, so a selling price used as cost
                // is also reduced by the rebate.
                if (this.costPriceMarginReport == 0)
                {
                    this.costPriceMarginReport = this.sellingPrice;
                }

                // rebatePercent here may come from the best contract, the group rebate or the
                // override, whichever was set last.
                if (payableManagerDR.PayableInvoiceCostAdjustmentMethod == enumPayableInvoiceCostAdjustmentMethod.DiscountGross)
                {
                    // for supplier that take rebate as stock gross adjustment clients don't want to see a vaue lower than that is contracted
                    this.costPriceMarginReport = HelperMath.GetDiscountedPrice(this.costPriceMarginReport, this.rebatePercent);
                }
                // Garlerix lines never reach the stocked-item branch below.
                return;
            }

            // Stocked items take the cost from the stock service at the posting branch. Only the
            // contract table is loaded here. The matching of a specific contract happens later, in
            // SetReceivablePriceDetails.
            if (this.stockDR != null)
            {
                if (this.stockDR.PreferredPayableAccount != 0)
                {
                    this.payableAccountOid = this.stockDR.PreferredPayableAccount;
                }

                StockService stockService = Veldazo.ClientApplicationManager.Instance.Factory.GetStockService();
                // note: returned value from below done on cost format as per input;
                this.costPriceMarginReport = stockService.StockGetCostPriceMarginReport(this.stockDR.Oid, this.salesOrderPostingBranchOid);
                DataSet contractDS = payableService.GetDataSetOfValidContractsForStock(this.StockDR.Oid);
                if (contractDS != null && contractDS.Tables.Count > 0)
                {
                    this.payableContractDT = contractDS.Tables[0];
                }
            }
        }
        /// <summary>
        /// return a receivable stock code
        /// </summary>
        /// <returns></returns>
        public string GetReceivableStockCode()
        {
            return "Code";
        }

        public string GetStockDescriptionAndClientNotes()
        {
            return "Description";
        }

        /// <summary>
        /// Payable runs first because GarleRix receivable pricing needs the new
        /// costPriceMarginReport, and contract matching needs payableContractDT. The payable step
        /// itself still reads the supplier contract reference from the previous receivable run.
        /// </summary>
        public void SetQuantity(decimal quantity)
        {
            this.quantity = quantity;
            this.SetPayablePriceDetails();
            this.SetReceivablePriceDetails();
        }

        /// <summary>
        /// Returns an empty string for lines without a GarleRix record.
        /// </summary>
        public string GarleRixDescriptionForClientDocuments
        {
            get
            {
                if (this.garleRixDR == null)
                {
                    return "";
                }
                return this.garleRixDR.DescriptionForCLientDocuments;
            }
        }

        public decimal SellingPrice
        {
            get
            {
                return this.sellingPrice;
            }
        }

        public string UnitDescription
        {
            get
            {
                return this.unitDescription;
            }
        }

        public string BuyingInstructions
        {
            get
            {
                return this.buyingInstructions;
            }
        }

        public string SellingNote
        {
            get
            {
                return this.sellingNote;
            }
        }

        public int DiscountGroupOid
        {
            get
            {
                return this.discountGroupOid;
            }
        }

        public int StockGroupOid
        {
            get
            {
                return this.stockGroupOid;
            }
        }

        public int StockCategoryOid
        {
            get
            {
                return this.stockCategoryOid;
            }
        }

        /// <summary>
        /// Returns zero when no stock item is loaded. On a GarleRix line it returns the override
        /// stock item's oid.
        /// </summary>
        public int StockOid
        {
            get
            {
                if (this.stockDR != null)
                {
                    return this.stockDR.Oid;
                }
                return 0;
            }
        }

        public DataSet StockDS
        {
            get
            {
                return this.stockDS;
            }
        }

        /// <summary>
        /// May read 1 after receivable pricing has replaced a quantity that was not positive.
        /// </summary>
        public decimal Quantity
        {
            get
            {
                return this.quantity;
            }
        }

        // for receivable
        public ReceivableAccountDR ReceivableAccountDR
        {
            get
            {
                return this.receivableAccountDR;
            }
        }

        public int ReceivableAccountOid
        {
            get
            {
                return this.receivableAccountOid;
            }
        }

        public decimal ReceivableAccountDiscountPercent
        {
            get
            {
                return this.accountDiscountPercent;
            }
        }

        public decimal ReceivableAccountPrice
        {
            get
            {
                return this.accountPrice;
            }
        }

        public string ReceivableAccountPriceReference
        {
            get
            {
                return this.accountPriceReference;
            }
        }

        public string ReceivableAccountSupplierContractRef
        {
            get
            {
                return this.accountSupplierContractReference;
            }
        }

        public decimal ReceivableAccountExcludingTaxAmount
        {
            get
            {
                return this.accountExcludingTaxAmount;
            }
        }

        public decimal ReceivableAccountTotalTaxAmount
        {
            get
            {
                return this.accountTotalTaxAmount;
            }
        }

        public decimal ReceivableAccountIncludingTaxAmount
        {
            get
            {
                return this.accountIncludingTaxAmount;
            }
        }

        public decimal ReceivableAccountDiscountedPrice
        {
            get
            {
                return this.accountDiscountedPrice;
            }
        }

        public decimal ReceivableAccountCostPlusMarginPercent
        {
            get
            {
                return this.accountCostPlusMarginPercent;
            }
        }

        public TaxDR ReceivableAccountTaxDR
        {
            get
            {
                return this.accountTaxDR;
            }
        }

        /// <summary>
        /// Nett price of the matched specific contract, or zero when no contract matched.
        /// </summary>
        public decimal SpecificCostPriceContractRef
        {
            get
            {
                return this.specificCostPriceContractRef;
            }
        }

        /// <summary>
        /// A value of zero means neither the category nor the receivable manager set a threshold.
        /// </summary>
        public decimal LowMarginThreshold
        {
            get
            {
                return this.lowMarginThreshold;
            }
        }

        /// <summary>
        /// Reflects whichever setter or price calculation assigned the supplier last.
        /// </summary>
        public int PayableAccountOid
        {
            get
            {
                return this.payableAccountOid;
            }
        }

        public decimal PayableAccountDiscountPercent
        {
            get
            {
                return this.costDiscountPercent;
            }
        }

        /// <summary>
        /// Margin cost after any fallback to the selling price and any DiscountGross rebate
        /// adjustment.
        /// </summary>
        public decimal PayableAccountCostPriceMarginReport
        {
            get
            {
                return this.costPriceMarginReport;
            }
        }

        public decimal PayableAccountCostPriceContractRef
        {
            get
            {
                return this.costPriceContractRef;
            }
        }

        public string PayableAccountSupplierContractRef
        {
            get
            {
                return this.supplierContractRef;
            }
        }

        /// <summary>
        /// Returns the Rebate value of the first contract present, in this order: specific, then
        /// best, then worst. Returns zero when none is present.
        /// </summary>
        public int PayableAccountRebate
        {
            get
            {
                if (this.specificPayableContractDR != null)
                {
                    return this.specificPayableContractDR.Rebate;
                }

                if (this.bestPayableContractDR != null)
                {
                    return this.bestPayableContractDR.Rebate;
                }
                if (this.worstPayableContractDR != null)
                {
                    return this.worstPayableContractDR.Rebate;
                }
                return 0;
            }
        }

        public GarleRixDR GarleRixDR
        {
            get
            {
                return this.garleRixDR;
            }
        }

        public StockDR StockDR
        {
            get
            {
                return this.stockDR;
            }
        }

        public StockGroupDR StockGroupDR
        {
            get
            {
                return this.stockGroupDR;
            }
        }

        public StockCategoryDR StockCategoryDR
        {
            get
            {
                return this.stockCategoryDR;
            }
        }

        public PayableContractDR BestPayableContractDR
        {
            get
            {
                return this.bestPayableContractDR;
            }
        }

        public PayableContractDR WorstPayableContractDR
        {
            get
            {
                return this.worstPayableContractDR;
            }
        }

        public PayableContractDR SpecificPayableContractDR
        {
            get
            {
                return this.specificPayableContractDR;
            }
        }

        /// <summary>
        /// Null until a GarleRix line is priced for an account.
        /// </summary>
        public ReceivableContractDR ReceivableContractDR
        {
            get
            {
                return this.receivableContractDR;
            }
        }

        /// <summary>
        /// Its DefaultView may still carry the filter and sort left by SetReceivablePriceDetails.
        /// </summary>
        public DataTable PayableContractDT
        {
            get
            {
                return this.payableContractDT;
            }
        }

        public RebateDR SupplierRebateDR
        {
            get
            {
                return this.supplierRebateDR;
            }
        }

        /// <summary>
        /// On GarleRix lines this holds the group, override or best-contract rebate rather than one
        /// from a stock item.
        /// </summary>
        public decimal StockRebatePercent
        {
            get
            {
                return this.rebatePercent;
            }
        }
    }
}
