using System;
using System.Data;

namespace Veldazo
{
	public partial class ReceivableService
	{
		/// <summary>
		/// The job costing with its items (their stock, tax rates and amounts) and its purchase
		/// orders (their number, supplier, status and whether invoiced).
		/// </summary>
		public DataSet GetJobCostingDataSet(int oid)
		{
			DataSet dataSet = this.GetRecordDataSet("JobCosting", oid);
			if (dataSet.Tables["JobCosting"].Rows.Count == 0)
			{
				throw new Exception("Job costing " + oid + " not found");
			}
			VeldazoDR.AddColumnsToTable(dataSet.Tables["JobCosting"], JobCostingDR.DBColumnDefinitions);
			DataTable lineTable = this.GetDataTableFromSql(
				"SELECT JobCostingLine.*, Stock.Code AS StockCode, Stock.FullDescription AS StockFullDescription,"
				+ " V7Tax.TaxRate1, V7Tax.TaxDecimalPlace1, V7Tax.TaxRate2, V7Tax.TaxDecimalPlace2, V7Tax.Tax2IncludesTax1,"
				+ " V7Tax.TaxRate3, V7Tax.TaxDecimalPlace3, V7Tax.Tax3IncludesTax1, V7Tax.Tax3IncludesTax2"
				+ " FROM JobCostingLine LEFT JOIN Stock ON Stock.Oid = JobCostingLine.Stock LEFT JOIN V7Tax ON V7Tax.Oid = JobCostingLine.Tax"
				+ " WHERE JobCostingLine.JobCosting = @p0 ORDER BY JobCostingLine.Oid", oid);
			lineTable.TableName = "JobCostingLine";
			JobCostingLineDR.AddNonDBColumnsToTable(lineTable);
			dataSet.Tables.Add(lineTable);
			DataTable purchaseOrderTable = this.GetDataTableFromSql(
				"SELECT JobCostingPurchaseOrder.*, COALESCE(PurchaseOrder.PurchaseOrderNo, PurchaseOrder.Code) AS PurchaseOrderNo,"
				+ " COALESCE(Entity.Description, '') + '  ' + COALESCE(Account.Description, '') AS Supplier, PurchaseOrder.PurchaseOrderStatus,"
				+ " CASE WHEN PurchaseOrder.PurchaseOrderStatus = @p1 THEN 1 ELSE 0 END AS Invoiced"
				+ " FROM JobCostingPurchaseOrder LEFT JOIN PurchaseOrder ON PurchaseOrder.Oid = JobCostingPurchaseOrder.PurchaseOrder"
				+ " LEFT JOIN Account ON Account.Oid = PurchaseOrder.PayableAccount LEFT JOIN Entity ON Entity.Oid = Account.MainEntity"
				+ " WHERE JobCostingPurchaseOrder.JobCosting = @p0 ORDER BY JobCostingPurchaseOrder.Oid", oid, (int)enumPurchaseOrderStatus.Invoiced);
			purchaseOrderTable.TableName = "JobCostingPurchaseOrder";
			foreach (DataRow row in purchaseOrderTable.Rows)
			{
				row["Invoiced"] = Convert.ToInt32(row["Invoiced"]) == 1;
			}
			JobCostingPurchaseOrderDR.AddNonDBColumnsToTable(purchaseOrderTable);
			dataSet.Tables.Add(purchaseOrderTable);
			dataSet.AcceptChanges();
			return dataSet;
		}

		/// <summary>
		/// Saves the job costing, its items and its purchase orders in one transaction and returns
		/// it read again. A job needs its customer and a code.
		/// </summary>
		public DataSet SetJobCostingDataSet(DataSet dataSet)
		{
			JobCostingDR jobCostingDR = new JobCostingDR(dataSet);
			if (jobCostingDR.ReceivableAccount == 0)
			{
				throw new Exception("The receivable account must be entered");
			}
			if (string.IsNullOrEmpty(jobCostingDR.Code))
			{
				throw new Exception("The job costing code must be entered");
			}
			int oid = this.Factory.GetPayableService().SaveJobCostingDataSet(dataSet);
			return this.GetJobCostingDataSet(oid);
		}

		/// <summary>
		/// Deletes a job costing that has not been invoiced, with its items and purchase order links.
		/// </summary>
		public void DeleteJobCosting(int oid)
		{
			DataTable job = this.GetDataTableFromSql("SELECT ReceivableInvoice FROM JobCosting WHERE Oid = @p0", oid);
			if (job.Rows.Count > 0 && job.Rows[0]["ReceivableInvoice"] != DBNull.Value && Convert.ToInt32(job.Rows[0]["ReceivableInvoice"]) != 0)
			{
				throw new Exception("The job costing has been invoiced and cannot be deleted");
			}
			this.Factory.GetPayableService().DeleteJobCostingRows(oid);
		}

		/// <summary>
		/// The next job costing code: JC and the next number.
		/// </summary>
		public string JobCostingGetNewCode()
		{
			object last = this.GetScalar("SELECT MAX(Oid) FROM JobCosting");
			int next = (last == null || last == DBNull.Value ? 0 : Convert.ToInt32(last)) + 1;
			string code = "JC" + next.ToString("00000");
			while (Convert.ToInt32(this.GetScalar("SELECT COUNT(*) FROM JobCosting WHERE Code = @p0", code)) > 0)
			{
				next++;
				code = "JC" + next.ToString("00000");
			}
			return code;
		}

		/// <summary>
		/// Invoices the job to its customer: a debit on the customer's account for the items'
		/// amount including tax, charged to the items' general ledger account, and a receivable
		/// invoice with a line an item; the job is then closed and names the invoice. Returns the job
		/// read again.
		/// </summary>
		public DataSet InvoiceJobCosting(int oid)
		{
			DataSet dataSet = this.GetJobCostingDataSet(oid);
			JobCostingDR jobCostingDR = new JobCostingDR(dataSet);
			if (jobCostingDR.ReceivableInvoice != 0)
			{
				throw new Exception("The job costing has already been invoiced");
			}
			if (jobCostingDR.ReceivableAccount == 0)
			{
				throw new Exception("Receivable account not entered");
			}
			DataTable lineTable = dataSet.Tables["JobCostingLine"];
			if (lineTable.Rows.Count == 0)
			{
				throw new Exception("The job costing has no items to invoice");
			}
			decimal excluding = 0;
			decimal tax = 0;
			int taxOid = 0;
			int generalLedgerAccount = 0;
			foreach (DataRow row in lineTable.Rows)
			{
				JobCostingLineDR lineDR = new JobCostingLineDR(row);
				excluding += lineDR.ExcludingTaxAmount;
				tax += lineDR.TaxAmount;
				if (taxOid == 0)
				{
					taxOid = lineDR.Tax;
				}
				if (generalLedgerAccount == 0)
				{
					generalLedgerAccount = lineDR.GeneralLedgerAccount;
				}
			}
			if (generalLedgerAccount == 0)
			{
				object sales = this.GetScalar("SELECT TOP 1 SalesGeneralLedgerAccount FROM StockManager ORDER BY Oid");
				generalLedgerAccount = sales == null || sales == DBNull.Value ? 0 : Convert.ToInt32(sales);
			}
			object type = this.GetScalar("SELECT TOP 1 Oid FROM AccountTransactionType WHERE Active = 1 AND COALESCE(Ledger, 0) = 0 AND Analysis = @p0 ORDER BY Oid",
				(int)enumAccountTransactionAnalysis.Debit);
			if (type == null || type == DBNull.Value)
			{
				throw new Exception("No active account transaction type has the analysis Debit");
			}
			int transactionOid = this.Factory.GetAccountService().CreateSimpleAccountTransaction(jobCostingDR.ReceivableAccount, Convert.ToInt32(type),
				jobCostingDR.Code, jobCostingDR.Code, "Job " + jobCostingDR.Code, DateTime.Today, DateTime.Today, generalLedgerAccount,
				jobCostingDR.Branch, 0, excluding + tax, taxOid, tax, 0, 0);
			this.SetLastSale(jobCostingDR.ReceivableAccount, DateTime.Today, excluding + tax);
			this.Factory.GetPayableService().CreateJobCostingInvoice(dataSet, transactionOid, excluding, tax);
			return this.GetJobCostingDataSet(oid);
		}
	}
}
