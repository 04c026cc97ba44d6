/*
 * Shows one cash book statement transaction's analysis lines, followed by a row with the
 * transaction's own amount. The reader can set the lines against the whole. All the data comes
 * from one service data set, read through the row wrappers.
 */
using System;
using System.Data;

namespace Veldazo.Report
{
	/// <summary>
	/// A bank statement transaction with its analysis lines: account or general ledger account,
	/// reference, description, amount, tax and whether each is posted.
	/// </summary>
	public class CashBookTransactionAnalysisReport : DevExpress.XtraReports.UI.XtraReport
	{
		/// <summary>
		/// Must be set before Init, which loads the transaction by this Oid.
		/// </summary>
		public int CashBookStatementTransactionOid;

		public void Init()
		{
			DataSet dataSet = ClientApplicationManager.Instance.Factory.GetCashBookService().GetCashBookStatementTransactionDataSet(this.CashBookStatementTransactionOid);
			CashBookStatementTransactionDR transactionDR = new CashBookStatementTransactionDR(dataSet);
			DataTable rows = new DataTable("CashBookTransactionAnalysis");
			rows.Columns.Add("Account", typeof(string));
			rows.Columns.Add("Reference", typeof(string));
			rows.Columns.Add("Description", typeof(string));
			rows.Columns.Add("Amount", typeof(decimal));
			rows.Columns.Add("Tax", typeof(decimal));
			rows.Columns.Add("Posted", typeof(bool));
			foreach (DataRow row in dataSet.Tables["CashBookStatementTransactionAnalysis"].Rows)
			{
				CashBookStatementTransactionAnalysisDR lineDR = new CashBookStatementTransactionAnalysisDR(row);
				// The account column is read straight from each raw row's AccountDescription
				// column, while the other values come through the line wrapper.
				rows.Rows.Add(Convert.ToString(row["AccountDescription"]), lineDR.Reference, lineDR.Description, lineDR.Amount, lineDR.TotalTax, lineDR.Posted);
			}
			// The tax and posted columns are left empty on this last row, which carries the
			// transaction's particulars, code and amount.
			rows.Rows.Add("", "", "Transaction " + transactionDR.Particulars + " " + transactionDR.Code, transactionDR.Amount, null, null);
			this.DataSource = rows;
			this.DisplayName = "Cash Book Transaction " + transactionDR.Oid + " " + transactionDR.TransactionDate.ToString("dd-MMM-yyyy") + " " + transactionDR.Reference;
		}
	}
}
