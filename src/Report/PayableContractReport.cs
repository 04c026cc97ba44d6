/*
 * Lists supplier contracts or counts them by supplier. Init collects the filters on a
 * PayableReportQuery, including an optional one that drops contracts matching any new or current
 * stock item by item, group or category. It then runs either a grouped count or a detailed select
 * over the same joins, so every filter applies in both modes.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// The suppliers' contracts: what each covers, its price or discount and when it is in force;
	/// summarised, the number of contracts a supplier.
	/// </summary>
	public class PayableContractReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int PayableAccountOid;
		public bool SummaryOnly;
		public DateTime EffectiveDateStart;
		public DateTime EffectiveDateEnd;
		public DateTime ExpiryDateStart;
		public DateTime ExpiryDateEnd;
		public bool NotUsedInNewOrCurrentStock;

		public void Init()
		{
			PayableReportQuery query = new PayableReportQuery();
			query.Add("PayableContract.PayableAccount = {0}", this.PayableAccountOid);
			query.AddDateRange("PayableContract.EffectiveDate", this.EffectiveDateStart, this.EffectiveDateEnd);
			query.AddDateRange("PayableContract.ExpiryDate", this.ExpiryDateStart, this.ExpiryDateEnd);
			// New and current stock are life cycles 0 and 1.
			query.AddWhen(this.NotUsedInNewOrCurrentStock,
				"NOT EXISTS (SELECT Stock.Oid FROM Stock LEFT JOIN StockGroup ON StockGroup.Oid = Stock.StockGroup WHERE Stock.LifeCycle IN (0, 1)"
				+ " AND (Stock.Oid = PayableContract.Stock OR Stock.StockGroup = PayableContract.StockGroup OR StockGroup.StockCategory = PayableContract.StockCategory))");
			// These are left joins, so a contract with no branch, stock, group, category or
			// discount group still appears with those codes empty. Because of the inner join on
			// Account, a contract without a matching account drops out.
			string from = " FROM PayableContract INNER JOIN Account ON Account.Oid = PayableContract.PayableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity"
				+ " LEFT JOIN Branch ON Branch.Oid = PayableContract.Branch LEFT JOIN Stock ON Stock.Oid = PayableContract.Stock"
				+ " LEFT JOIN StockGroup ON StockGroup.Oid = PayableContract.StockGroup LEFT JOIN StockCategory ON StockCategory.Oid = PayableContract.StockCategory"
				+ " LEFT JOIN DiscountGroup ON DiscountGroup.Oid = PayableContract.DiscountGroup";
			DataTable table;
			if (this.SummaryOnly)
			{
				// Entity and account descriptions are coalesced to empty text so that one missing
				// part does not blank the whole name. The same expression is repeated in GROUP BY
				// because SQL requires it there.
				table = query.Run("SELECT Account.Code AS SupplierCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier, COUNT(*) AS Contracts" + from,
					"GROUP BY Account.Code, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') ORDER BY Account.Code");
			}
			else
			{
				// Contract type 100 shows as Standard Buy and any other type as Specific. Each
				// supplier's contracts print in effective-date order, with Oid breaking ties.
				table = query.Run("SELECT Account.Code AS SupplierCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Supplier,"
					+ " CASE WHEN PayableContract.PayableContractType = 100 THEN 'Standard Buy' ELSE 'Specific' END AS ContractType,"
					+ " PayableContract.SupplierContractRef, Branch.Code AS BranchCode, Stock.Code AS StockCode, StockGroup.Code AS StockGroupCode,"
					+ " StockCategory.Code AS StockCategoryCode, DiscountGroup.Code AS DiscountGroupCode, PayableContract.Price, PayableContract.DiscountPercent,"
					+ " PayableContract.MinimumOrderQuantity, PayableContract.EffectiveDate, PayableContract.ExpiryDate, PayableContract.InternalNotes" + from,
					"ORDER BY Account.Code, PayableContract.EffectiveDate, PayableContract.Oid");
			}
			this.DataSource = table;
			this.DisplayName = "Payable Contracts" + (this.SummaryOnly ? " (Summary)" : "");
		}
	}
}
