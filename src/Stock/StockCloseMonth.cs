/*
 * Closes the current stock month. It posts pending transactions to the general ledger and copies
 * each stock branch's current average cost into that branch's month record for the closing month.
 * It then posts stock transfers and a valuation balancing journal, moves the month-ending date
 * forward one month and saves it. The month-ending date held in stockManagerDR is read once in the
 * constructor and drives every query and posting in CloseMonth until the last step advances it.
 */
using System.Data;
using System.Windows.Forms;

namespace Veldazo.Stock
{
	internal class StockCloseMonth
	{
		CommonService service;
		StockService stockService;
		AccountService accountService;
		GeneralLedgerService glService;

		DatabaseManagerDR managerDR;
		StockManagerDR stockManagerDR;

		/// <summary>
		/// Reads row 0 of each manager data set, so an empty manager table throws when the object
		/// is created.
		/// </summary>
		public StockCloseMonth()
		{
			service = ClientApplicationManager.Instance.Factory.GetCommonService();
			stockService = ClientApplicationManager.Instance.Factory.GetStockService();
			accountService = ClientApplicationManager.Instance.Factory.GetAccountService();
			glService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();

			managerDR = new DatabaseManagerDR(service.GetDatabaseManagerDataSet().Tables[0].Rows[0]);
			stockManagerDR = new StockManagerDR(stockService.GetStockManagerDataSet().Tables[0].Rows[0]);
		}

		public void CloseMonth(ProgressDelegate progress)
		{
			// Post required transactions
			accountService.PostRequiredTransactionsToGeneralLedger(ClientApplicationManager.Instance.StaffOid);

			// Calculate monthly average costings
			progress("Closing Stock Month for " + stockManagerDR.MonthEndingDate.ToShortDateString());
			DataSet stockBranchMonthsDS = LoadStockBranchMonths();
			int count = 0;

			foreach(DataRow stockBranchMonthDR in stockBranchMonthsDS.Tables[0].Rows)
			{
				count++;
				progress("Checking stock month average cost " + count + " of " + stockBranchMonthsDS.Tables[0].Rows.Count + 
					"  " + HelperObject.ObjectToString(stockBranchMonthDR["DescriptionLineOne"]));

				int stockBranchMonthOid = HelperObject.ObjectToInt(stockBranchMonthDR["Oid"]);

				DataSet stockBranchDS = stockService.GetStockBranchDataSet(HelperObject.ObjectToInt(stockBranchMonthDR["StockBranchOid"]));
				StockBranchDR currentStockBranchDR = new StockBranchDR(stockBranchDS.Tables["StockBranch"].Rows[0]);
		
				// The branch data set is re-read and searched by Oid, so the saved month-end cost
				// is the branch's current average cost at close time. A branch whose month row is
				// not found is left unchanged.
				foreach(DataRow rowCount in stockBranchDS.Tables["StockBranchMonth"].Rows)
				{
					StockBranchMonthDR monthDR = new StockBranchMonthDR(rowCount);
					if(monthDR.Oid == stockBranchMonthOid) // then update
					{
						stockService.SetMonthEndAverageCost(stockBranchMonthOid, currentStockBranchDR.CurrentAverageCost);
						break;
					}
				}
			}

			stockService.PostStockTransfersToGeneralLedger(ClientApplicationManager.Instance.StaffOid, progress);

			PayableService service = ClientApplicationManager.Instance.Factory.GetPayableService();
			service.GetPayableManagerDR();
			stockService.PostStockValuationBalancingJournal(stockManagerDR.MonthEndingDate, "StockClose", progress);

			progress("Closing Stock Month for " + stockManagerDR.MonthEndingDate.ToShortDateString() + " Complete");
			// Advancing the date comes after all postings, which still need the closing date. The
			// new date is only persisted by the save on the next line.
			stockManagerDR.MonthEndingDate = HelperDate.GetNextDate(stockManagerDR.MonthEndingDate, Veldazo.enumFrequency.Month);
			stockService.SetStockManagerDataSet(false, stockManagerDR.Row.Table.DataSet);
		}

		/// <summary>
		/// Returns one row per stock branch month whose GLMonthEndDate equals the closing date.
		/// Each row carries the branch Oid for the cost update and the stock description for
		/// progress text, sorted by stock code.
		/// </summary>
		private DataSet LoadStockBranchMonths()
		{
			string sql = "SELECT StockBranchMonth.Oid, StockBranch.Oid AS StockBranchOid, Stock.DescriptionLineOne ";
			sql += "FROM StockBranchMonth ";
			sql += "LEFT JOIN StockBranch ON StockBranchMonth.StockBranch=StockBranch.Oid ";
			sql += "LEFT JOIN Stock ON StockBranch.Stock=Stock.Oid ";
			sql += "WHERE StockBranchMonth.OID is not null ";
			sql += "AND StockBranchMonth.GLMonthEndDate=" + HelperDate.FormatSQLDate(stockManagerDR.MonthEndingDate) + " ";
			sql += "ORDER BY Stock.Code ";

			DataSet dataSet = service.GetDataSetFromSql(sql);
			return dataSet;
		}
	}
}
