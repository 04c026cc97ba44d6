/*
 * Summarises stock groups with their item count, contract line count and invoiced sales from one
 * year before today. The groups can be narrowed by supplier, stock category, flags and a minimum
 * sales value.
 */
using System;

namespace Veldazo.Report
{
	/// <summary>
	/// Each stock group of a supplier or stock category with its number of stock items and contract
	/// lines and its invoiced sales of the last twelve months.
	/// </summary>
	public class ReceivableContractSummaryReport : DevExpress.XtraReports.UI.XtraReport
	{
		public int PayableAccountOid { get; set; }
		public int StockCategoryOid { get; set; }
		public bool IgnoreEquivalentStockGroupAndSecondaryDiscountGroup { get; set; }
		public bool IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup { get; set; }
		public bool IncludeOnlyGroupsWithContractLines { get; set; }
		public bool IncludeOnlyGroupsAssignedInStockItems { get; set; }
		public decimal AnnualSalesGreaterThan { get; set; }
		public bool IgnoreStockGroupWithMultipleSuppliers { get; set; }

		public void Init()
		{
			// A stock group counts as equivalent when a discount group has the same code. Setting
			// both the ignore flag and the include-only flag for it leaves no rows.
			const string equivalent = "EXISTS (SELECT 1 FROM DiscountGroup DG WHERE DG.Code = SG.Code)";
			ReceivableReportQuery query = new ReceivableReportQuery();
			string yearAgo = query.Value(DateTime.Today.AddYears(-1));
			// COUNT(DISTINCT) skips nulls, so a group whose items name no preferred supplier
			// passes the single-supplier test.
			query.And("SG.PrimaryPayableAccount = {0}", this.PayableAccountOid)
				.And("SG.StockCategory = {0}", this.StockCategoryOid)
				.AndIf(this.IgnoreEquivalentStockGroupAndSecondaryDiscountGroup, "NOT " + equivalent)
				.AndIf(this.IncludeOnlyEquivalentStockGroupAndSecondaryDiscountGroup, equivalent)
				.AndIf(this.IncludeOnlyGroupsWithContractLines, "EXISTS (SELECT 1 FROM ReceivableContract RC WHERE RC.StockGroup = SG.Oid)")
				.AndIf(this.IncludeOnlyGroupsAssignedInStockItems, "EXISTS (SELECT 1 FROM Stock S WHERE S.StockGroup = SG.Oid)")
				.AndIf(this.IgnoreStockGroupWithMultipleSuppliers, "(SELECT COUNT(DISTINCT S.PreferredPayableAccount) FROM Stock S WHERE S.StockGroup = SG.Oid) <= 1");
			string sales = "(SELECT ISNULL(SUM(RIL.ExcludingTaxAmount), 0) FROM ReceivableInvoiceLine RIL INNER JOIN ReceivableInvoice RI ON RI.Oid = RIL.ReceivableInvoice " +
				"INNER JOIN Stock S ON S.Oid = RIL.Stock WHERE S.StockGroup = SG.Oid AND RI.InvoiceDate >= " + yearAgo + ")";
			// The same sales subquery text serves as this filter and as the AnnualSales column
			// below. Changing one without the other would make the filter and the shown figure
			// disagree.
			query.And(sales + " > {0}", this.AnnualSalesGreaterThan);
			this.DataSource = query.Run("SELECT SG.Code AS StockGroupCode, SG.Description, " +
				"(SELECT COUNT(*) FROM Stock S WHERE S.StockGroup = SG.Oid) AS StockItems, " +
				"(SELECT COUNT(*) FROM ReceivableContract RC WHERE RC.StockGroup = SG.Oid) AS ContractLines, " + sales + " AS AnnualSales " +
				"FROM StockGroup SG", "ORDER BY SG.Code");
			this.DisplayName = "Receivable Contract Summary";
		}
	}
}
