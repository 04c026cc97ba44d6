/*
 * Wraps one StockCategory row with typed properties over its columns, read and written through the
 * VeldazoDR helpers. The override columns are plain values here; other code decides when an
 * override applies.
 */
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// A category of stock groups with its general ledger overrides.
	/// </summary>
	public class StockCategoryDR : VeldazoDR
	{
		/// <summary>
		/// Column definitions are taken once from this class by DBColumnDefinition.From.
		/// </summary>
		public static readonly DBColumnDefinition[] DBColumnDefinitions = DBColumnDefinition.From(typeof(StockCategoryDR));

		public StockCategoryDR(DataRow row) : base(row)
		{
		}

		/// <summary>
		/// Passes the set and the table name StockCategory to VeldazoDR, which chooses the row
		/// within that table.
		/// </summary>
		public StockCategoryDR(DataSet dataSet) : base(dataSet, "StockCategory")
		{
		}

		public string Code { get { return this.GetString("Code"); } set { this.SetValue("Code", value); } }
		public string Description { get { return this.GetString("Description"); } set { this.SetValue("Description", value); } }
		public int DiscountGroup { get { return this.GetInt("DiscountGroup"); } set { this.SetValue("DiscountGroup", value); } }
		/// <summary>
		/// The override accounts are int columns and this class treats zero like any other value.
		/// StockDR.GetPurchasesGeneralLedgerAccount reads OverridePurchasesGeneralLedgerAccount
		/// straight from the database and uses it only when it parses to a number above zero.
		/// </summary>
		public int OverrideSalesGeneralLedgerAccount { get { return this.GetInt("OverrideSalesGeneralLedgerAccount"); } set { this.SetValue("OverrideSalesGeneralLedgerAccount", value); } }
		public int OverridePurchasesGeneralLedgerAccount { get { return this.GetInt("OverridePurchasesGeneralLedgerAccount"); } set { this.SetValue("OverridePurchasesGeneralLedgerAccount", value); } }
		public int OverrideTransferInGeneralLedgerAccount { get { return this.GetInt("OverrideTransferInGeneralLedgerAccount"); } set { this.SetValue("OverrideTransferInGeneralLedgerAccount", value); } }
		public int OverrideTransferOutGeneralLedgerAccount { get { return this.GetInt("OverrideTransferOutGeneralLedgerAccount"); } set { this.SetValue("OverrideTransferOutGeneralLedgerAccount", value); } }
		/// <summary>
		/// The threshold is a decimal stored as given, with no range check in this class.
		/// </summary>
		public decimal OverrideLowMarginPopupThreshold { get { return this.GetDecimal("OverrideLowMarginPopupThreshold"); } set { this.SetValue("OverrideLowMarginPopupThreshold", value); } }
		public bool Active { get { return this.GetBool("Active"); } set { this.SetValue("Active", value); } }
	}
}
