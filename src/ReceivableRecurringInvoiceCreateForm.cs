using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Used to create a series of invoices from Receivable Recurring Invoices,
	/// Based upon their date due, current date and month ending
	/// </summary>
	public partial class ReceivableRecurringInvoiceCreateForm : BaseEditForm
	{

		/// <summary>
		/// Create a ReceivableRecurringInvoiceCreateForm instance
		/// </summary>
		public ReceivableRecurringInvoiceCreateForm()
		{
			InitializeComponent();

			if (!DesignMode)
			{
				ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR rmDR = service.GetReceivableManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(rmDR.AccountCreateInvoiceSecurityRole);
			}
		}

		/// <summary>
		/// Fires when loading this form.
		/// </summary>
		void ReceivableRecurringInvoiceCreateForm_Load(object sender, EventArgs e)
		{
			MoveCancelAndAcceptButton();
		}

		/// <summary>
		/// Event handler activated when user accepts. Posts the Receivable Recurring Invoices that are due.
		/// </summary>
		public override bool HandleAccept()
		{
			try
			{
				baseListBox1.DisplayProgressInListBox("Loading Receivable Recurring Invoices to post");
				CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
				ReceivableService service = ClientApplicationManager.Instance.Factory.GetReceivableService();
				ReceivableManagerDR rmDR = service.GetReceivableManagerDR();
				// A row is due only if payments remain and NextDate is on or before both today and
				// the month ending date, whichever is earlier. With today the 20th and month end
				// the 31st, the cut off is the 20th.
				string sql = "SELECT ReceivableRecurringInvoice.oid FROM ReceivableRecurringInvoice ";
				sql += " WHERE ReceivableRecurringInvoice.RemainingPayments > 0";
				sql += " AND ReceivableRecurringInvoice.NextDate <= " + HelperDate.FormatSQLDate(DateTime.Today);
				sql += " AND ReceivableRecurringInvoice.NextDate <= " + HelperDate.FormatSQLDate(rmDR.MonthEndingDate);
				DataTable dTable = cService.GetDataTableFromSql(sql);
				baseListBox1.DisplayProgressInListBox("Loaded " + dTable.Rows.Count +  " Receivable Recurring Invoices to post");
				int rowNum = 0;
				foreach (DataRow row in dTable.Rows)
				{
					rowNum++;
					ReceivableRecurringInvoiceDR rridr = new ReceivableRecurringInvoiceDR(row);
					baseListBox1.DisplayProgressInListBox("Posting " + rowNum + " of " + dTable.Rows.Count + " Receivable Recurring Invoice");
					// Each invoice is posted on its own, so one failure is listed and the rest
					// still post.
					try
					{
						service.ReceivableInvoiceCreateSundryInvoiceFromRecurringInvoice(rridr.Oid);
					}
					catch (Exception ex)
					{
						baseListBox1.DisplayProgressInListBox(ex.Message);
					}
				}
				baseListBox1.DisplayProgressInListBox("Receivable Recurring Invoice posting complete");
			}
			catch (Exception ex)
			{
				baseListBox1.DisplayProgressInListBox(ex.Message);
				StatusStripText = ex.Message;
			}
			// Always false so the form stays open and the progress list can be read after posting.
			return false;
		}

		/// <summary>
		/// Cancel to close form
		/// </summary>
		public override bool HandleCancel()
		{
			
			return true;
		}
	}
}
