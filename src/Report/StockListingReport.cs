/*
 * Lists stock items matching the screen's filters, sorted as chosen, and also exports the result
 * when a file path is set. Value-based filters are added with And(condition, value) and flag-based
 * ones with And(flag, condition) on a StockReportQuery. The query then runs over a fixed select
 * that joins stock group, discount group and preferred supplier.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A list of stock items filtered as the screen chose (group, category, discount group,
	/// preferred supplier, dates, life cycle, policy, purchase control and the "no ..." checks),
	/// also written to a .csv file when a path is given, e.g. to review items to delete.
	/// </summary>
	public class StockListingReport : DevExpress.XtraReports.UI.XtraReport
	{
		public enum enumReportOrder
		{
			StockCode = 0,
			Description = 1,
			StockGroup = 2,
			PreferredSupplier = 3
		}

		public enumReportOrder ReportOrder;
		public int StockCategoryOid;
		public int StockGroupOid;
		public int DiscountGroupOid;
		public int PayableAccountOid;
		public bool IncludeSecondaryStockGroup;
		public bool IncludeSecondaryDiscountGroup;
		public DateTime LastSellingPriceChangeDate;
		public DateTime LastPowerbaseChangeDate;
		public DateTime LastPowerbaseUpdateDate;
		public DateTime InactiveSinceMonth;
		public DateTime EndInitialAvailabilityDate;
		public enumStockLifeCycleSelection StockLifeCycleSelection = enumStockLifeCycleSelection.All;
		public enumStockPolicySelection StockPolicySelection = enumStockPolicySelection.All;
		public enumStockPurchaseControlSelection StockPurchaseControlSelection = enumStockPurchaseControlSelection.All;
		public bool NoPowerbaseCode;
		public bool NoNPFlink;
		public bool Obsolete;
		public bool NoStockBranch;
		public bool NoOnHand;
		public bool MultipleBarCodes;
		public bool MultiplePayableStock;
		public bool NonMatchingManufactureMarking;
		public bool NoPayableContracts;
		public bool noBinLocations;
		public bool ignoreDoNotDisplayOnExternalPriceList;
		public bool ignoreKits;
		public bool ignoreMiscStock;
		public bool ignoreKitComponents;
		/// <summary>
		/// An empty path, the default, means no export.
		/// </summary>
		public string ExportPathAndFilename = "";

		public void Init()
		{
			// With secondary groups included, the same {0} value is tested against both the main
			// and the secondary group, so an item matches through either.
			string group = this.IncludeSecondaryStockGroup ? "(Stock.StockGroup = {0} OR Stock.SecondaryStockGroup = {0})" : "Stock.StockGroup = {0}";
			string discount = this.IncludeSecondaryDiscountGroup ? "(Stock.OverrideDiscountGroup = {0} OR Stock.SecondaryDiscountGroup = {0})" : "Stock.OverrideDiscountGroup = {0}";
			StockReportQuery query = new StockReportQuery()
				.And("StockGroup.StockCategory = {0}", this.StockCategoryOid)
				.And(group, this.StockGroupOid)
				.And(discount, this.DiscountGroupOid)
				.And("Stock.PreferredPayableAccount = {0}", this.PayableAccountOid)
				.And("(Stock.LastSellingPriceChangeDate IS NULL OR Stock.LastSellingPriceChangeDate < {0})", this.LastSellingPriceChangeDate)
				.And("(Stock.LastPriceFeedStandardCostPriceUpdateDateTime IS NULL OR Stock.LastPriceFeedStandardCostPriceUpdateDateTime < {0})", this.LastPowerbaseChangeDate)
				.And("(Stock.LastPriceFeedCheckedDateTime IS NULL OR Stock.LastPriceFeedCheckedDateTime < {0})", this.LastPowerbaseUpdateDate)
				.And("(Stock.InitialAvailabilityDate IS NULL OR Stock.InitialAvailabilityDate <= {0})", this.EndInitialAvailabilityDate)
				.And("ISNULL(Stock.OnHand, 0) = 0 AND (Stock.LastSoldDate IS NULL OR Stock.LastSoldDate < {0}) AND (Stock.LastPurchasedDate IS NULL OR Stock.LastPurchasedDate < {0})"
					+ " AND NOT EXISTS (SELECT 1 FROM StockBranchMonth JOIN StockBranch ON StockBranch.Oid = StockBranchMonth.StockBranch"
					+ " WHERE StockBranch.Stock = Stock.Oid AND StockBranchMonth.GLMonthEndDate >= {0})", this.InactiveSinceMonth)
				.And(this.StockLifeCycleSelection != enumStockLifeCycleSelection.All, "Stock.LifeCycle = " + (int)this.StockLifeCycleSelection)
				.And(this.StockPolicySelection != enumStockPolicySelection.All, "Stock.StockPolicy = " + (int)this.StockPolicySelection)
				.And(this.StockPurchaseControlSelection != enumStockPurchaseControlSelection.All, "Stock.PurchaseControl = " + (int)this.StockPurchaseControlSelection)
				.And(this.NoPowerbaseCode, "ISNULL(Stock.PowerbaseCode, '') = ''")
				.And(this.NoNPFlink, "Stock.IsLinkedToGarleRixFile = 0")
				.And(this.Obsolete, "Stock.LifeCycle = " + (int)enumStockLifeCycleSelection.Obsolete)
				.And(this.NoStockBranch, "NOT EXISTS (SELECT 1 FROM StockBranch WHERE StockBranch.Stock = Stock.Oid)")
				.And(this.NoOnHand, "ISNULL(Stock.OnHand, 0) = 0")
				.And(this.MultipleBarCodes, "(SELECT COUNT(*) FROM StockBarcode WHERE StockBarcode.Stock = Stock.Oid) > 1")
				.And(this.MultiplePayableStock, "(SELECT COUNT(*) FROM PayableStock WHERE PayableStock.Stock = Stock.Oid) > 1")
				.And(this.NonMatchingManufactureMarking, "EXISTS (SELECT 1 FROM PayableStock WHERE PayableStock.Stock = Stock.Oid"
					+ " AND PayableStock.PayableAccount = Stock.PreferredPayableAccount AND ISNULL(PayableStock.SupplierStockCode, '') <> ISNULL(Stock.ManufactureMarking, ''))")
				.And(this.NoPayableContracts, "NOT EXISTS (SELECT 1 FROM PayableContract WHERE PayableContract.Stock = Stock.Oid)")
				.And(this.noBinLocations, "NOT EXISTS (SELECT 1 FROM StockBranchBinLocation JOIN StockBranch ON StockBranch.Oid = StockBranchBinLocation.StockBranch"
					+ " WHERE StockBranch.Stock = Stock.Oid)")
				.And(this.ignoreDoNotDisplayOnExternalPriceList, "Stock.DoNotDisplayOnExternalPriceList = 0")
				.And(this.ignoreKits, "Stock.IsKit = 0")
				.And(this.ignoreMiscStock, "Stock.IsMiscStock = 0")
				.And(this.ignoreKitComponents, "NOT EXISTS (SELECT 1 FROM StockComponent WHERE StockComponent.Component = Stock.Oid)");
			// The stock-group and supplier orders add the stock code as a tie-break. Any order not
			// listed falls back to the stock code.
			string order = this.ReportOrder == enumReportOrder.Description ? "Stock.FullDescription" : this.ReportOrder == enumReportOrder.StockGroup ? "StockGroup.Code, Stock.Code"
				: this.ReportOrder == enumReportOrder.PreferredSupplier ? "Account.Code, Stock.Code" : "Stock.Code";
			DataTable table = query.Run("SELECT Stock.Code AS StockCode, Stock.AlternateCode, Stock.FullDescription AS Description, Stock.UnitDescription,"
				+ " StockGroup.Code AS StockGroup, DiscountGroup.Code AS DiscountGroup, Account.Code AS PreferredSupplier, Stock.SellingPrice, Stock.StandardCostPrice,"
				+ " Stock.OnHand, Stock.LifeCycle, Stock.StockPolicy, Stock.PurchaseControl, Stock.LastSellingPriceChangeDate, Stock.LastSoldDate, Stock.LastPurchasedDate"
				+ " FROM Stock LEFT JOIN StockGroup ON StockGroup.Oid = Stock.StockGroup LEFT JOIN DiscountGroup ON DiscountGroup.Oid = Stock.OverrideDiscountGroup"
				+ " LEFT JOIN Account ON Account.Oid = Stock.PreferredPayableAccount", "ORDER BY " + order);
			if (!string.IsNullOrEmpty(this.ExportPathAndFilename))
			{
				// The same table is exported before it becomes the data source, so the file and
				// the report hold the same rows.
				StockReportQuery.Export(table, this.ExportPathAndFilename);
			}
			this.DataSource = table;
			this.DisplayName = "Stock Listing";
		}
	}
}
