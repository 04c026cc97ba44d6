/*
 * Drives the job costing screens end to end against the shared database. Every test first builds a
 * job through NewJob, which keys a customer, a branch and one stock item into the edit window
 * opened from the browse and saves it. The test then reopens the job to change its lines, link a
 * purchase order, invoice it or print its job sheet, and checks both what the screens show and
 * what was stored. InDialog and Answer let a test act on modal windows: a WinForms timer polls the
 * open forms while the blocking call runs, and it handles the dialog or message box from inside
 * the message loop that the modal call pumps. The Database collection keeps these tests from
 * running in parallel with the other classes that share the same data.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.ScreenDriver;

namespace Veldazo.Tests
{
	/// <summary>
	/// The job costing module's jobs through its screens: jobs with their items and purchase orders,
	/// the look-up and the job sheet.
	/// </summary>
	[Collection("Database")]
	public class JobCostingTests
	{
		/// <summary>
		/// Resolved from the client application's factory on every read; the tests use it for raw
		/// SQL set-up and for checks against stored rows.
		/// </summary>
		private static CommonService Common { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }

		/// <summary>
		/// Runs what opens the dialog (ShowDialog waits for it) and, once it shows, does to it what
		/// the user does.
		/// </summary>
		private static void InDialog<T>(Action open, Action<T> use) where T : Form
		{
			// A System.Windows.Forms.Timer ticks on the UI thread, so it fires only while open's
			// ShowDialog loop is pumping messages; this is how use gets to run while open is still
			// blocked.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// LastOrDefault takes the most recently opened form of type T. The Visible test
				// waits until the dialog has actually shown, so its controls exist and are bound
				// before use touches them.
				T dialog = Application.OpenForms.OfType<T>().LastOrDefault();
				if (dialog != null && dialog.Visible)
				{
					// The timer is stopped before use runs, so a later tick cannot handle the same
					// dialog a second time while use is still working on it or closing it.
					timer.Stop();
					use(dialog);
				}
			};
			timer.Start();
			try
			{
				open();
			}
			finally
			{
				// Stopping the timer in finally means that if open returns or throws without the
				// dialog ever showing, nothing keeps polling into later tests.
				timer.Stop();
			}
		}

		/// <summary>
		/// Runs the action, pressing the button of that text on each message box it shows.
		/// </summary>
		private static void Answer(string button, Action action)
		{
			// This uses the same timer pattern as InDialog, but the timer keeps ticking for the
			// whole action, so every message box shown during it gets answered, not just the
			// first.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// Message boxes are recognised by a type name containing "MessageBox". ToArray
				// takes a snapshot first, because clicking a button closes the box and so changes
				// Application.OpenForms during the loop.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
				{
					// Ampersands mark mnemonic keys in button text, so they are removed before
					// comparing; for example "&OK" matches "OK". First throws when no button on a
					// box carries that text.
					box.Controls.OfType<System.Windows.Forms.Button>().First(choice => choice.Text.Replace("&", "") == button).PerformClick();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				timer.Stop();
			}
		}

		/// <summary>
		/// A job for a new customer with one item (2 of a stock item at 10.00) keyed and saved through
		/// the job screen opened from the browse (of the branch given, none for 0); gives the job's Oid.
		/// </summary>
		private static int NewJob(JobCostingBrowse browse, string description, out int stock, int branch = 1)
		{
			// Each call makes a fresh customer account and stock item, so jobs created by
			// different tests never share them.
			int account = ReceivableTests.NewAccount(0m);
			stock = ReceivableTests.NewStock(10m, 6m);
			// Gives the new customer the tax coded GST as its TradeTax before the job picks that
			// customer.
			Common.GetDataTableFromSql("UPDATE ReceivableAccount SET TradeTax = (SELECT Oid FROM V7Tax WHERE Code = 'GST') WHERE Oid = @p0; SELECT 1", account);
			browse.HandleAdd();
			// Picks up the edit window that HandleAdd opened on the browse.
			JobCostingEdit edit = Opened<JobCostingEdit>();
			AdminTests.Enter(edit, "Description", description);
			// A branch of 0 enters no branch; the invoicing test uses this to get a job without
			// one.
			AdminTests.Enter(edit, "Branch", branch);
			AdminTests.Enter(edit, "ReceivableAccount", account);
			// The add-line controls are filled directly and then the add button is pressed, as a
			// user would. Two at 10.00 gives the 20.00 excluding tax that is asserted next.
			Find<StockLookUp>(edit, "stockLookUp1").IntValue = stock;
			Find<QuantityEdit>(edit, "quantityEdit_Add").DecimalValue = 2m;
			Find<PriceEdit>(edit, "priceEdit_Price").DecimalValue = 10m;
			Find<System.Windows.Forms.Button>(edit, "button_JobCostingLineAdd").PerformClick();
			// The status strip text is the failure message, so a refused add or save reports the
			// screen's own reason.
			Assert.True(20m == Find<MoneyEdit>(edit, "moneyEdit_TotalExc").DecimalValue, edit.StatusStripText);
			Assert.True(AdminTests.Accept(edit), edit.StatusStripText);
			// The Oid is read back by description, so every caller must pass a description that no
			// other job in the database has.
			return Convert.ToInt32(AdminTests.Scalar("SELECT Oid FROM JobCosting WHERE Description = @p0", description));
		}

		[Fact]
		public void JobIsAddedWithItsItemsFoundEditedAndPicked()
		{
			JobCostingBrowse browse = GeneralLedgerTests.Open<JobCostingBrowse>();
			int stock;
			int job = NewJob(browse, "Kitchen refit", out stock);
			// The stored code is used further down to search the browse and to pick the job in the
			// look-up.
			string code = AdminTests.Scalar("SELECT Code FROM JobCosting WHERE Oid = @p0", job);
			// The saved job must already be in the browse grid, without a search, and must carry
			// the description keyed in.
			Assert.Equal("Kitchen refit", AdminTests.Rows(browse, "dataGridViewJobCostings").Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["Oid"]) == job)["Description"]);

			// Searching by the job's code and then highlighting its row makes HandleEdit open this
			// job and no other.
			browse.upperCaseEditCode.Text = code;
			browse.HandleSearch();
			AdminTests.Highlight(browse, "Oid", job, "dataGridViewJobCostings");
			browse.HandleEdit();
			JobCostingEdit edit = Opened<JobCostingEdit>();
			// Selects the line by its stock so that the line handler edits the item NewJob added.
			AdminTests.Highlight(edit, "Stock", stock, "dataGridViewJobCostingLines");
			// Raising the quantity from 2 to 3 at 10.00 must bring the job's total excluding tax
			// to 30.00.
			InDialog<JobCostingLineEdit>(() => GeneralLedgerTests.Call(edit, "HandleEditJobCostingLine"), line =>
			{
				AdminTests.Enter(line, "Quantity", 3m);
				Assert.True(AdminTests.Accept(line), line.StatusStripText);
			});
			Assert.Equal(30m, Find<MoneyEdit>(edit, "moneyEdit_TotalExc").DecimalValue);
			AdminTests.Enter(edit, "Description", "Kitchen and laundry refit");
			Assert.True(AdminTests.Accept(edit), edit.StatusStripText);
			// Rows[0] is the edited job because the browse is still narrowed to this job's code by
			// the earlier search.
			Assert.Equal("Kitchen and laundry refit", AdminTests.Rows(browse, "dataGridViewJobCostings").Rows[0]["Description"]);
			// The quantity is cast to int so the scalar comes back as the text "3" and not as a
			// decimal.
			Assert.Equal("3", AdminTests.Scalar("SELECT CAST(Quantity AS int) FROM JobCostingLine WHERE JobCosting = @p0", job));
			browse.Close();

			// Pick types the code into a fresh JobCostingLookup and gives back the Oid that the
			// look-up resolves.
			Assert.Equal(job, AdminTests.Pick(new JobCostingLookup(), code));
		}

		[Fact]
		public void JobItemAndPurchaseOrderLinkRefuseMissingValues()
		{
			JobCostingBrowse browse = GeneralLedgerTests.Open<JobCostingBrowse>();
			int stock;
			int job = NewJob(browse, "Deck", out stock);
			// The purchase order is inserted directly with the Invoiced status, and SCOPE_IDENTITY
			// returns the Oid it was given.
			int order = Convert.ToInt32(AdminTests.Scalar("INSERT INTO PurchaseOrder (Code, PurchaseOrderNo, PurchaseOrderStatus) VALUES ('JCPO', 'JCPO', @p0); SELECT CAST(SCOPE_IDENTITY() AS int)",
				(int)enumPurchaseOrderStatus.Invoiced));
			browse.upperCaseEditCode.Text = AdminTests.Scalar("SELECT Code FROM JobCosting WHERE Oid = @p0", job);
			browse.HandleSearch();
			browse.HandleEdit();
			JobCostingEdit edit = Opened<JobCostingEdit>();

			// Accepting an empty line dialog must be refused with this message; cancelling then
			// leaves only the single line from NewJob.
			InDialog<JobCostingLineEdit>(() => GeneralLedgerTests.Call(edit, "HandleAddJobCostingLine"), line =>
			{
				Assert.False(AdminTests.Accept(line));
				Assert.Equal("Stock must be entered", line.StatusStripText);
				line.button_Cancel.PerformClick();
			});
			Assert.Equal(1, AdminTests.Rows(edit, "dataGridViewJobCostingLines").Rows.Count);

			// The purchase order link is refused until an order is entered, then accepted once it
			// has the order inserted above; saving the job stores the link.
			InDialog<JobCostingPurchaseOrderEdit>(() => GeneralLedgerTests.Call(edit, "HandleAddJobCostingPO"), link =>
			{
				Assert.False(AdminTests.Accept(link));
				Assert.Equal("Purchase Order must be entered", link.StatusStripText);
				AdminTests.Enter(link, "PurchaseOrder", order);
				Assert.True(AdminTests.Accept(link), link.StatusStripText);
			});
			Assert.True(AdminTests.Accept(edit), edit.StatusStripText);
			browse.Close();
			// Scalar gives text, so the expected Oid is compared as a string.
			Assert.Equal(order.ToString(), AdminTests.Scalar("SELECT PurchaseOrder FROM JobCostingPurchaseOrder WHERE JobCosting = @p0", job));
		}

		[Fact]
		public void AJobWithNoBranchInvoicedFromItsScreenGivesItsInvoiceTheTransactionsBranch()
		{
			JobCostingBrowse browse = GeneralLedgerTests.Open<JobCostingBrowse>();
			int stock;
			// Passing 0 as the branch gives a job with no branch at all.
			int job = NewJob(browse, "Gate repair", out stock, 0);
			AdminTests.Highlight(browse, "Oid", job, "dataGridViewJobCostings");
			browse.HandleEdit();
			JobCostingEdit edit = Opened<JobCostingEdit>();
			// Pressing buttonInvoice creates the invoice straight from the job screen; the status
			// strip confirms it.
			Find<System.Windows.Forms.Button>(edit, "buttonInvoice").PerformClick();
			Assert.Equal("Invoice created.", edit.StatusStripText);
			edit.Close();
			browse.Close();
			// the inter-company forms read an invoice's branch (ChargeOurInterCompanyCustomersForm joins it)
			DataRow invoice = Common.GetDataTableFromSql("SELECT I.Branch, T.Branch AS TransactionBranch FROM JobCosting J INNER JOIN ReceivableInvoice I ON I.Oid = J.ReceivableInvoice "
				+ "INNER JOIN AccountTransaction T ON T.Oid = I.AccountTransaction WHERE J.Oid = @p0", job).Rows[0];
			// The invoice must carry a branch, and that branch must be the same as the one on its
			// account transaction.
			Assert.NotEqual(DBNull.Value, invoice["Branch"]);
			Assert.Equal(invoice["TransactionBranch"], invoice["Branch"]);
		}

		[Fact]
		public void EditsAfterAnInvoiceStoppedByAnOpenPurchaseOrderAreSaved()
		{
			JobCostingBrowse browse = GeneralLedgerTests.Open<JobCostingBrowse>();
			int stock;
			int job = NewJob(browse, "Shed", out stock);
			// Links the job to a purchase order with status 0, which is the open order named in
			// the test's title; SCOPE_IDENTITY supplies the new order's Oid.
			AdminTests.Scalar("INSERT INTO PurchaseOrder (Code, PurchaseOrderNo, PurchaseOrderStatus) VALUES ('JCOPEN', 'JCOPEN', 0);"
				+ " INSERT INTO JobCostingPurchaseOrder (JobCosting, PurchaseOrder) SELECT @p0, CAST(SCOPE_IDENTITY() AS int); SELECT 1", job);
			AdminTests.Highlight(browse, "Oid", job, "dataGridViewJobCostings");
			browse.HandleEdit();
			JobCostingEdit edit = Opened<JobCostingEdit>();
			// A second line of 1 is added before invoicing, so the job still holds unsaved changes
			// when the invoice attempt is stopped.
			Find<StockLookUp>(edit, "stockLookUp1").IntValue = stock;
			Find<QuantityEdit>(edit, "quantityEdit_Add").DecimalValue = 1m;
			Find<System.Windows.Forms.Button>(edit, "button_JobCostingLineAdd").PerformClick();
			// Answer presses OK on every message box the invoice attempt shows; the edits and the
			// save that follow must still be stored.
			Answer("OK", () => Find<System.Windows.Forms.Button>(edit, "buttonInvoice").PerformClick());
			AdminTests.Enter(edit, "Description", "Shed, path and gate");
			Assert.True(AdminTests.Accept(edit), edit.StatusStripText);
			browse.Close();
			Assert.Equal("Shed, path and gate", AdminTests.Scalar("SELECT Description FROM JobCosting WHERE Oid = @p0", job));
		}

		[Fact]
		public void JobSheetListsTheJobsItems()
		{
			JobCostingBrowse browse = GeneralLedgerTests.Open<JobCostingBrowse>();
			int stock;
			int job = NewJob(browse, "Fence", out stock);
			browse.Close();

			JobCostingSheetReportEdit report = GeneralLedgerTests.Open<JobCostingSheetReportEdit>();
			// Accepting the report with no job chosen is refused with this message.
			Assert.False(report.HandleAccept());
			Assert.Equal("You must enter a job costing.", report.StatusStripText);
			Find<JobCostingLookup>(report, "jobCostingLookup1").IntValue = job;
			Assert.True(report.HandleAccept());
			// LastPreview gives the rows of the most recent report preview. The single row is
			// NewJob's item: a quantity of 2 and 20.00 excluding tax.
			DataRow row = GeneralLedgerTests.LastPreview().Rows.Cast<DataRow>().Single();
			report.Close();
			Assert.Equal("Fence", row["JobDescription"]);
			Assert.Equal(2m, row["Quantity"]);
			Assert.Equal(20m, row["ExcludingTaxAmount"]);
		}
	}
}
