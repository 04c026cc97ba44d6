/*
 * Produces a job sheet. It reads the job's code and description for the title, then returns one
 * row per job costing line with the job and customer details repeated on each.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A job costing's sheet: the job's code, customer and description on each of its items, with
	/// the item's quantity, price, amounts, cost and client notes.
	/// </summary>
	public class JobCostingSheetReport : DevExpress.XtraReports.UI.XtraReport
	{
		public void Init(int jobCostingOid)
		{
			CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
			DataTable job = service.GetDataTableFromSql("SELECT Code, Description FROM JobCosting WHERE Oid = @p0", jobCostingOid);
			// A missing job stops here with an exception, before the lines are queried. A job with
			// no lines still gets an empty sheet.
			if (job.Rows.Count == 0)
			{
				throw new Exception("Job costing " + jobCostingOid + " not found");
			}
			// COALESCE keeps Customer from becoming NULL when the account or its entity is
			// missing. Lines come in Oid order.
			DataTable table = service.GetDataTableFromSql(
				"SELECT JobCosting.Code AS JobCode, COALESCE(Entity.Description, '') + ' ' + COALESCE(Account.Description, '') AS Customer,"
				+ " JobCosting.Description AS JobDescription, Branch.Code AS BranchCode, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription,"
				+ " JobCostingLine.Quantity, JobCostingLine.Price, JobCostingLine.DiscountPercent, JobCostingLine.ExcludingTaxAmount,"
				+ " JobCostingLine.IncludingTaxAmount, JobCostingLine.CostPriceMarginReport AS CostPrice, JobCostingLine.Margin, JobCostingLine.ClientNotes"
				+ " FROM JobCostingLine INNER JOIN JobCosting ON JobCosting.Oid = JobCostingLine.JobCosting"
				+ " LEFT JOIN Stock ON Stock.Oid = JobCostingLine.Stock LEFT JOIN Branch ON Branch.Oid = JobCosting.Branch"
				+ " LEFT JOIN Account ON Account.Oid = JobCosting.ReceivableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity"
				+ " WHERE JobCostingLine.JobCosting = @p0 ORDER BY JobCostingLine.Oid", jobCostingOid);
			this.DataSource = table;
			// Line breaks in the description become ", " so the title stays on one line.
			this.DisplayName = "Job Sheet " + job.Rows[0]["Code"] + " " + Convert.ToString(job.Rows[0]["Description"]).Replace("\r\n", ", ");
		}
	}
}
