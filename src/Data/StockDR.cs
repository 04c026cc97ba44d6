/*
 * Wraps one Stock row with typed properties that read or write each column by name through the
 * VeldazoDR helpers, and adds two lookups built on them. GetExpectedBestBuyPriceExcludingContracts
 * picks the first cost price above zero in a fixed order. GetPurchasesGeneralLedgerAccount chooses
 * a purchases account: it queries the item's category override through the common service, then
 * falls back to the payable account type row, and finally to the stock manager row.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A stock item: its codes, descriptions, prices, groups, policies and the dates the price feed and purchasing last touched it.
	/// </summary>
	public class StockDR : VeldazoDR
	{
		/// <summary>
		/// Column definitions are taken once from this class by DBColumnDefinition.From.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockDR));

		public StockDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Passes the set and the table name Stock to VeldazoDR, which chooses the row within that
		/// table. GetPurchasesGeneralLedgerAccount relies on this constructor to reach the item's
		/// StockGroup.
		/// </summary>
		public StockDR(DataSet dataSet) : base(dataSet, "Stock")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string AlternateCode { get { return this.GetString("AlternateCode"); } set { this.SetValue("AlternateCode", value); } }
		public string PowerbaseCode { get { return this.GetString("PowerbaseCode"); } set { this.SetValue("PowerbaseCode", value); } }
		public string Brand { get { return this.GetString("Brand"); } set { this.SetValue("Brand", value); } }
		public string DescriptionLineOne { get { return this.GetString("DescriptionLineOne"); } set { this.SetValue("DescriptionLineOne", value); } }
		public string FullDescription { get { return this.GetString("FullDescription"); } set { this.SetValue("FullDescription", value); } }
		/// <summary>
		/// CodeAndFullDescription is a column of its own. This class does not build it from Code
		/// and FullDescription, so writing either of those leaves it unchanged.
		/// </summary>
		public string CodeAndFullDescription { get { return this.GetString("CodeAndFullDescription"); } set { this.SetValue("CodeAndFullDescription", value); } }
		public string ManufactureMarking { get { return this.GetString("ManufactureMarking"); } set { this.SetValue("ManufactureMarking", value); } }
		public string UnitDescription { get { return this.GetString("UnitDescription"); } set { this.SetValue("UnitDescription", value); } }
		public string BuyingInstructions { get { return this.GetString("BuyingInstructions"); } set { this.SetValue("BuyingInstructions", value); } }
		public string SellingNote { get { return this.GetString("SellingNote"); } set { this.SetValue("SellingNote", value); } }
		/// <summary>
		/// The Locked flags are plain bool columns. No setter in this class checks them before
		/// writing the value they sit beside.
		/// </summary>
		public bool DescriptionLocked { get { return this.GetBool("DescriptionLocked"); } set { this.SetValue("DescriptionLocked", value); } }
		public int StockGroup { get { return this.GetInt("StockGroup"); } set { this.SetValue("StockGroup", value); } }
		public bool StockGroupLocked { get { return this.GetBool("StockGroupLocked"); } set { this.SetValue("StockGroupLocked", value); } }
		public int SecondaryStockGroup { get { return this.GetInt("SecondaryStockGroup"); } set { this.SetValue("SecondaryStockGroup", value); } }
		public int OverrideDiscountGroup { get { return this.GetInt("OverrideDiscountGroup"); } set { this.SetValue("OverrideDiscountGroup", value); } }
		public bool OverrideDiscountGroupLocked { get { return this.GetBool("OverrideDiscountGroupLocked"); } set { this.SetValue("OverrideDiscountGroupLocked", value); } }
		public int SecondaryDiscountGroup { get { return this.GetInt("SecondaryDiscountGroup"); } set { this.SetValue("SecondaryDiscountGroup", value); } }
		public int PreferredPayableAccount { get { return this.GetInt("PreferredPayableAccount"); } set { this.SetValue("PreferredPayableAccount", value); } }
		/// <summary>
		/// The three enum properties store an int column and cast it on read, and the setters write
		/// (int)value. A stored number that no member names still casts without error and comes
		/// back as that bare value.
		/// </summary>
		public enumStockControl StockControl { get { return (enumStockControl)this.GetInt("StockControl"); } set { this.SetValue("StockControl", (int)value); } }
		public enumStockPolicy StockPolicy { get { return (enumStockPolicy)this.GetInt("StockPolicy"); } set { this.SetValue("StockPolicy", (int)value); } }
		public enumStockPurchaseControl PurchaseControl { get { return (enumStockPurchaseControl)this.GetInt("PurchaseControl"); } set { this.SetValue("PurchaseControl", (int)value); } }
		public int LifeCycle { get { return this.GetInt("LifeCycle"); } set { this.SetValue("LifeCycle", value); } }
		public int KeyProductIndicator { get { return this.GetInt("KeyProductIndicator"); } set { this.SetValue("KeyProductIndicator", value); } }
		public bool IsKit { get { return this.GetBool("IsKit"); } set { this.SetValue("IsKit", value); } }
		public bool IsMiscStock { get { return this.GetBool("IsMiscStock"); } set { this.SetValue("IsMiscStock", value); } }
		public bool IsTempStockItem { get { return this.GetBool("IsTempStockItem"); } set { this.SetValue("IsTempStockItem", value); } }
		public bool MakeTempStockItem { get { return this.GetBool("MakeTempStockItem"); } set { this.SetValue("MakeTempStockItem", value); } }
		public bool IsLinkedToGarleRixFile { get { return this.GetBool("IsLinkedToGarleRixFile"); } set { this.SetValue("IsLinkedToGarleRixFile", value); } }
		public decimal OnHand { get { return this.GetDecimal("OnHand"); } set { this.SetValue("OnHand", value); } }
		public decimal SellingPrice { get { return this.GetDecimal("SellingPrice"); } set { this.SetValue("SellingPrice", value); } }
		public bool SellingPriceLocked { get { return this.GetBool("SellingPriceLocked"); } set { this.SetValue("SellingPriceLocked", value); } }
		public decimal StandardCostPrice { get { return this.GetDecimal("StandardCostPrice"); } set { this.SetValue("StandardCostPrice", value); } }
		public decimal NegotiatedCostPrice { get { return this.GetDecimal("NegotiatedCostPrice"); } set { this.SetValue("NegotiatedCostPrice", value); } }
		public decimal LastPurchaseCostPrice { get { return this.GetDecimal("LastPurchaseCostPrice"); } set { this.SetValue("LastPurchaseCostPrice", value); } }
		public decimal LastPurchaseCostPriceAdjusted { get { return this.GetDecimal("LastPurchaseCostPriceAdjusted"); } set { this.SetValue("LastPurchaseCostPriceAdjusted", value); } }
		public decimal LastReceivedInCostPrice { get { return this.GetDecimal("LastReceivedInCostPrice"); } set { this.SetValue("LastReceivedInCostPrice", value); } }
		public DateTime LastReceivedInDate { get { return this.GetDateTime("LastReceivedInDate"); } set { this.SetValue("LastReceivedInDate", value); } }
		public DateTime LastPurchasedDate { get { return this.GetDateTime("LastPurchasedDate"); } set { this.SetValue("LastPurchasedDate", value); } }
		public DateTime LastSoldDate { get { return this.GetDateTime("LastSoldDate"); } set { this.SetValue("LastSoldDate", value); } }
		public DateTime LastSellingPriceChangeDate { get { return this.GetDateTime("LastSellingPriceChangeDate"); } set { this.SetValue("LastSellingPriceChangeDate", value); } }
		public DateTime LastSignificantChangeDateTime { get { return this.GetDateTime("LastSignificantChangeDateTime"); } set { this.SetValue("LastSignificantChangeDateTime", value); } }
		public DateTime LastPriceFeedCheckedDateTime { get { return this.GetDateTime("LastPriceFeedCheckedDateTime"); } set { this.SetValue("LastPriceFeedCheckedDateTime", value); } }
		public DateTime LastPriceFeedStandardCostPriceUpdateDateTime { get { return this.GetDateTime("LastPriceFeedStandardCostPriceUpdateDateTime"); } set { this.SetValue("LastPriceFeedStandardCostPriceUpdateDateTime", value); } }
		public DateTime InitialAvailabilityDate { get { return this.GetDateTime("InitialAvailabilityDate"); } set { this.SetValue("InitialAvailabilityDate", value); } }
		public DateTime ObsoleteDate { get { return this.GetDateTime("ObsoleteDate"); } set { this.SetValue("ObsoleteDate", value); } }
		public bool ObsoleteDateLocked { get { return this.GetBool("ObsoleteDateLocked"); } set { this.SetValue("ObsoleteDateLocked", value); } }
		/// <summary>
		/// The price the item is expected to be bought at, contracts aside: the last purchase cost
		/// after adjustments, else the last received-in cost, else the negotiated cost, else the
		/// standard cost (zero when none is known).
		/// </summary>
		public decimal GetExpectedBestBuyPriceExcludingContracts()
		{
			// Only a price above zero counts as known, so zero and negative values fall through to
			// the next source. Example: adjusted 0, received-in 12.50 and negotiated 11.00 give
			// 12.50.
			if (this.LastPurchaseCostPriceAdjusted > 0)
			{
				return this.LastPurchaseCostPriceAdjusted;
			}
			if (this.LastReceivedInCostPrice > 0)
			{
				return this.LastReceivedInCostPrice;
			}
			// Negotiated cost is reached only when both last-purchase and received-in costs are
			// zero or less.
			if (this.NegotiatedCostPrice > 0)
			{
				return this.NegotiatedCostPrice;
			}
			// Standard cost is returned without a check, so the result is zero or negative
			// whenever that column is.
			return this.StandardCostPrice;
		}

		/// <summary>
		/// The general ledger account a purchase of the set's stock item goes to: the override of the
		/// item's stock category, else the payable account type's purchases account, else the stock
		/// manager's purchases account.
		/// </summary>
		public static int GetPurchasesGeneralLedgerAccount(DataSet stockDataSet, StockManagerDR stockManagerDR, PayableAccountTypeDR payableAccountTypeDR)
		{
			// Wraps the set's Stock row only to read StockGroup, the one value the query needs.
			StockDR stockDR = new StockDR(stockDataSet);
			// StockGroup goes in as parameter @p0 rather than being pasted into the SQL text. The
			// join reaches the category through the group, so an unknown group, or a group without
			// a matching category, gives no row.
			string account = ClientApplicationManager.Instance.Factory.GetCommonService().GetStringFromSql(
				"SELECT StockCategory.OverridePurchasesGeneralLedgerAccount FROM StockGroup"
				+ " JOIN StockCategory ON StockCategory.Oid = StockGroup.StockCategory WHERE StockGroup.Oid = @p0", stockDR.StockGroup);
			int oid;
			// TryParse fails on a null, empty or non-numeric string, so a missing row or a NULL
			// override falls through. An override of zero or less also falls through. For example,
			// "0" parses but is skipped, while "57" returns 57.
			if (int.TryParse(account, out oid) && oid > 0)
			{
				return oid;
			}
			// The payable account type row is read by column name rather than through a typed
			// property. It is used only if its table has the column, the value is not DBNull and
			// the value is above zero. A null payableAccountTypeDR skips straight to the stock
			// manager's account.
			if (payableAccountTypeDR != null && payableAccountTypeDR.Row.Table.Columns.Contains("PurchasesGeneralLedgerAccount")
				&& payableAccountTypeDR.Row["PurchasesGeneralLedgerAccount"] != DBNull.Value
				&& Convert.ToInt32(payableAccountTypeDR.Row["PurchasesGeneralLedgerAccount"]) > 0)
			{
				// Converts the same stored value the test above already checked, giving the int
				// returned.
				return Convert.ToInt32(payableAccountTypeDR.Row["PurchasesGeneralLedgerAccount"]);
			}
			// This last source is returned even when it is zero. stockManagerDR is dereferenced
			// here without a null check, so callers must pass a non-null row whenever the earlier
			// sources give nothing.
			return stockManagerDR.PurchasesGeneralLedgerAccount;
		}
	}
}
