/*
 * Lists contract lines (special prices and discounts). Each line belongs either to an account or
 * to a contract group, and it prices a stock item, a stock group, a discount group or a stock
 * category. It can be filtered by any of those keys and by its effective and expiry dates.
 */
using System;

namespace Veldazo.Report
{
	/// <summary>
	/// Contract lines (an account's or a contract group's special prices and discounts), filtered by
	/// what they price and by their effective and expiry dates.
	/// </summary>
	public class ReceivableContractReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int ReceivableAccountOid { get; set; }
		public int ReceivableContractGroup { get; set; }
		public int DiscountGroupOid { get; set; }
		public int StockCategoryOid { get; set; }
		public int StockGroupOid { get; set; }
		public int StockOid { get; set; }
		public DateTime ExpiryDateStart { get; set; }
		public DateTime ExpiryDateEnd { get; set; }
		public DateTime EffectiveDateStart { get; set; }
		public DateTime EffectiveDateEnd { get; set; }
		public bool ActiveReceivableAccountsOnly { get; set; }

		public void Init()
		{
			// All joins are LEFT, so a line that belongs only to a group shows a null account
			// code. The Description takes the most specific thing priced: the stock item, then the
			// stock group, the discount group and last the stock category. The active-only flag
			// still keeps group contract lines with no account. The sort ends on RC.Oid to keep a
			// fixed sequence.
			this.DataSource = new ReceivableReportQuery()
				.And("RC.ReceivableAccount = {0}", this.ReceivableAccountOid)
				.And("RC.ReceivableContractGroup = {0}", this.ReceivableContractGroup)
				.And("RC.DiscountGroup = {0}", this.DiscountGroupOid)
				.And("RC.StockCategory = {0}", this.StockCategoryOid)
				.And("RC.StockGroup = {0}", this.StockGroupOid)
				.And("RC.Stock = {0}", this.StockOid)
				.Between("RC.ExpiryDate", this.ExpiryDateStart, this.ExpiryDateEnd)
				.Between("RC.EffectiveDate", this.EffectiveDateStart, this.EffectiveDateEnd)
				.AndIf(this.ActiveReceivableAccountsOnly, "(RC.ReceivableAccount IS NULL OR A.Active = 1)")
				.Run("SELECT RCG.Code AS ReceivableContractGroupCode, A.Code AS AccountCode, RC.ContractRef, RC.SupplierContractRef, " +
					"DG.Code AS DiscountGroupCode, SC.Code AS StockCategoryCode, SG.Code AS StockGroupCode, S.Code AS StockCode, " +
					"COALESCE(S.FullDescription, SG.Description, DG.Description, SC.Description) AS Description, " +
					"RC.Price, RC.DiscountPercent, RC.CostPlusMargin, RC.MinimumInvoiceQuantity, RC.EffectiveDate, RC.ExpiryDate " +
					"FROM ReceivableContract RC LEFT OUTER JOIN Account A ON A.Oid = RC.ReceivableAccount " +
					"LEFT OUTER JOIN ReceivableContractGroup RCG ON RCG.Oid = RC.ReceivableContractGroup " +
					"LEFT OUTER JOIN DiscountGroup DG ON DG.Oid = RC.DiscountGroup LEFT OUTER JOIN StockCategory SC ON SC.Oid = RC.StockCategory " +
					"LEFT OUTER JOIN StockGroup SG ON SG.Oid = RC.StockGroup LEFT OUTER JOIN Stock S ON S.Oid = RC.Stock",
					"ORDER BY RCG.Code, A.Code, DG.Code, SC.Code, SG.Code, S.Code, RC.Oid");
			this.DisplayName = "Receivable Contracts";
		}
	}
}
