/*
 * Drives the stock screens as a user would, against the shared test database, and reads back with
 * SQL what they stored. Setup takes the short way: Insert, NewStock, NewSupplier and NewBranch
 * create rows directly. Each screen is then created, shown, filled through Type, Pick or a
 * control's value, and accepted. Message boxes and modal dialogs are answered by a 200 ms timer,
 * which Answer and OnDialog start before the call that blocks. Report rows come from the preview
 * form a screen opens, read and closed by PreviewRows.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// Being in the "Database" collection makes xUnit run these tests one at a time with the other
	/// classes of that collection, since they share one database and one set of open forms.
	/// </summary>
	[Collection("Database")]
	public class StockTests
	{
		/// <summary>
		/// Fetched anew on every use from the application singleton, so each call goes through
		/// whatever Factory it holds at that moment.
		/// </summary>
		private static StockService Stock { get { return ClientApplicationManager.Instance.Factory.GetStockService(); } }
		private static CommonService Common { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }

		private static int Insert(string table, string columns, params object[] values)
		{
			string parameters = "";
			for (int i = 0; i < values.Length; i++)
			{
				// The separator goes before every name but the first, so no comma trails.
				parameters += (i > 0 ? ", " : "") + "@p" + i;
			}
			// SCOPE_IDENTITY in the same batch gives the identity this insert made, cast to int.
			// On a table without an identity it is NULL and Convert.ToInt32 throws.
			return Convert.ToInt32(Common.GetDataTableFromSql("INSERT INTO [" + table + "] (" + columns + ") VALUES (" + parameters + "); SELECT CAST(SCOPE_IDENTITY() AS int)", values).Rows[0][0]);
		}

		/// <summary>
		/// Returns the first cell of the first row as a decimal, which is why counts and oids are
		/// compared with decimal values or casts. No rows fails on Rows[0], and a NULL cell fails
		/// the conversion, hence the COALESCE used where a NULL may come back.
		/// </summary>
		private static decimal Scalar(string sql, params object[] values)
		{
			return Convert.ToDecimal(Common.GetDataTableFromSql(sql, values).Rows[0][0]);
		}

		/// <summary>
		/// The newest open form of the type, such as a screen just opened by HandleAdd, HandleEdit
		/// or a button. Last throws when none is open.
		/// </summary>
		private static T Open<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().Last();
		}

		/// <summary>
		/// Sets a control's text as a user typing it would, through to its binding.
		/// </summary>
		private static void Type(object form, string control, string text)
		{
			Control edit = AdminTests.Field<Control>(form, control);
			edit.Text = text;
			// Setting Text leaves the bound row unchanged until the control validates. Writing
			// each binding pushes the value now, as leaving the control would.
			foreach (Binding binding in edit.DataBindings)
			{
				binding.WriteValue();
			}
		}

		/// <summary>
		/// Runs the action, pressing the button of that text on the message box it shows.
		/// </summary>
		private static void Answer(string button, Action action)
		{
			// A Windows Forms timer ticks on the UI thread, so it fires only while a message loop
			// runs. The modal box that action shows runs one, and that is when the tick finds the
			// box and clicks.
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				// Only forms whose type name contains "MessageBox" are searched. The array copy
				// lets a click close the box without changing the collection being walked.
				foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToArray())
				{
					foreach (System.Windows.Forms.Button choice in box.Controls.OfType<System.Windows.Forms.Button>())
					{
						// An ampersand marks an access key in button text, so "&Yes" matches
						// "Yes".
						if (choice.Text.Replace("&", "") == button)
						{
							// Stopped before the click, so only one box is answered per call.
							timer.Stop();
							choice.PerformClick();
							return;
						}
					}
				}
			};
			timer.Start();
			action();
			// Stopped again for the case where no matching box ever appeared, so the timer can't
			// press a box that a later step shows.
			timer.Stop();
		}

		/// <summary>
		/// Runs the action, doing the work on the dialog of that type it opens.
		/// </summary>
		private static void OnDialog<T>(Action<T> work, Action action) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				// LastOrDefault is null until the dialog opens. The tick also waits for Visible,
				// so work only runs on a dialog that is on screen.
				T dialog = Application.OpenForms.OfType<T>().LastOrDefault();
				if (dialog != null && dialog.Visible)
				{
					// Stopped before work runs, because work may itself block in a modal box (as
					// with Answer inside it), and later ticks must not start it again.
					timer.Stop();
					work(dialog);
				}
			};
			timer.Start();
			action();
			timer.Stop();
		}

		/// <summary>
		/// Presses the form's Accept, as a user does: true when the form saved and closed.
		/// </summary>
		private static bool Accept(BaseForm form)
		{
			// Marks the close as coming from Accept, so the form's closing handles it as an Accept
			// press rather than a plain close.
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.Accept;
			form.Close();
			// A modeless form disposes itself once Close completes, so IsDisposed is true only
			// when nothing cancelled the close. For a form shown modally, Close only hides it, so
			// the result says nothing there.
			return form.IsDisposed;
		}

		/// <summary>
		/// Picks a record in a look-up bound to a column, as choosing it in the look-up does.
		/// </summary>
		private static void Pick(object form, string lookUp, int oid)
		{
			LookUp control = AdminTests.Field<LookUp>(form, lookUp);
			// Setting IntValue selects the record. As in Type, the bound column only takes it once
			// each binding writes.
			control.IntValue = oid;
			foreach (Binding binding in control.DataBindings)
			{
				binding.WriteValue();
			}
		}

		private static DataTable Grid(object form, string grid)
		{
			object source = AdminTests.Field<DataGridView>(form, grid).DataSource;
			// A DataView is copied into a new table holding the view's rows in its filter and sort
			// order. A source that is neither a DataView nor a DataTable fails the cast.
			return source is DataView ? ((DataView)source).ToTable() : (DataTable)source;
		}

		/// <summary>
		/// The rows of the report preview that opened last.
		/// </summary>
		private static DataTable PreviewRows()
		{
			// Matched by form Name; Last picks the preview opened most recently if earlier ones
			// are still open, and throws if there is none.
			Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Name == "XtraReportPreview");
			// The preview's grid is looked up by name among its direct child controls, and its
			// source is cast to a DataTable.
			DataTable rows = (DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource;
			// Closing the preview does not empty the table already held, so callers read it
			// afterwards, and no preview is left open for the next step.
			preview.Close();
			return rows;
		}

		/// <summary>
		/// A stock item saved through the service (so it has its full description), at cost 10.
		/// </summary>
		private static int NewStock(string code)
		{
			// The data set is built from the Stock column definitions; StockDR then works on the
			// row for it.
			DataSet dataSet = RecordDataSet.Construct("Stock", StockDR.DBColumnDefinitions);
			StockDR dr = new StockDR(dataSet);
			dr.Code = code;
			dr.Brand = "Acme";
			dr.DescriptionLineOne = "Item " + code;
			// Cost 10 and price 20 are the numbers later tests work from: the −40% average-cost
			// change and the helper's price of 20 both come from them.
			dr.StandardCostPrice = 10m;
			dr.SellingPrice = 20m;
			// Saved through the stock service rather than Insert, so the item gets what the save
			// derives, such as its full description of brand then first description line.
			Stock.SetStockDataSet(dataSet);
			// The Oid is read after the save, so it relies on SetStockDataSet writing the new key
			// back into this row.
			return dr.Oid;
		}

		/// <summary>
		/// A supplier: an account (with its entity, type and currency) that is a payable account.
		/// </summary>
		private static int NewSupplier(string code)
		{
			// Each supplier gets its own entity, account type and currency. The currency code
			// takes the first two characters of code, so code needs at least two: "CODSUP" gives
			// "CCO".
			int entity = Insert("Entity", "Code, Description, Active", code, "Supplier " + code, true);
			int type = Insert("AccountType", "Code, Description, Active", "T" + code, "Suppliers", true);
			int currency = Insert("Currency", "Code, Description, Active", "C" + code.Substring(0, 2), "Dollar", true);
			// The entity's description is "Supplier " plus code and the account's is "Supplier".
			// StockEdit later shows them joined as "Supplier CODSUP Supplier".
			int account = Insert("Account", "Code, Description, Active, MainEntity, AccountType, Currency", code, "Supplier", true, entity, type, currency);
			// The PayableAccount row carries the account's own Oid, so no identity is read back
			// and a plain statement is used.
			Common.GetDataTableFromSql("INSERT INTO PayableAccount (Oid) VALUES (@p0)", account);
			return account;
		}

		private static int NewBranch(string code)
		{
			// Company 1 is passed for every branch made here.
			return Insert("Branch", "Code, Description, Company, Active", code, "Branch " + code, 1, true);
		}




		[Fact]
		public void ReportsWithoutAScreenOfTheirOwnRunTheirQueries()
		{
			foreach (DevExpress.XtraReports.UI.XtraReport report in new DevExpress.XtraReports.UI.XtraReport[] {
				new Report.StockAverageCostExceptionReport(), new Report.StockBinLocationReport(), new Report.NonStockReturnsReport(),
				new Report.StockTakeSheetsReport(), new Report.StockTakeExceptionsReport(), new Report.StockTakeValuationAnalysisReport() })
			{
				// System.Type.EmptyTypes picks the public Init with no parameters. If a report has
				// none, GetMethod returns null and Invoke throws.
				report.GetType().GetMethod("Init", System.Type.EmptyTypes).Invoke(report, null);
				// Each report is built without its screen. It passes when Init leaves a DataTable
				// as its data source.
				Assert.IsType<DataTable>(report.DataSource);
			}
		}
		[Fact]
		public void BinLocationsAreAddedFoundLookedUpAndReported()
		{
			BinLocationBrowse browse = new BinLocationBrowse();
			browse.Show();
			// HandleAdd opens the edit screen, which Open then fetches as the newest
			// BinLocationEdit.
			browse.HandleAdd();
			BinLocationEdit edit = Open<BinLocationEdit>();
			edit.Show();
			Type(edit, "nameEdit_Description", "Aisle nine");
			// A description alone is refused: HandleAccept returns false, the reason is on the
			// status strip, and the form stays open for the code.
			Assert.False(edit.HandleAccept());
			Assert.Contains("Code must be entered", edit.StatusStripText);
			Type(edit, "upperCaseEdit_Code", "BINA9");
			Assert.True(Accept(edit));
			browse.upperCaseEdit_Code.Text = "BINA9";
			browse.HandleSearch();
			// Single fails unless exactly one row matches, so the code must be unique in the
			// database the tests share.
			Assert.Equal("Aisle nine", Grid(browse, "dataGridViewBase1").Rows.Cast<DataRow>().Single()["Description"]);
			browse.Close();

			BinLocationLookUp lookUp = new BinLocationLookUp();
			Type(lookUp, "textEditCode", "BINA9");
			// Leaving the look-up after its text changed resolves the typed code to its Oid, which
			// is checked against the Oid read by SQL.
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal((int)Scalar("SELECT Oid FROM BinLocation WHERE Code = 'BINA9'"), lookUp.IntValue);

			BinLocationReportEdit report = new BinLocationReportEdit();
			report.Show();
			// The same bin as start and end limits the report to that bin, so the preview holds
			// only the BINA9 row.
			AdminTests.Field<BinLocationLookUp>(report, "lkupStartBinLocation").IntValue = lookUp.IntValue;
			AdminTests.Field<BinLocationLookUp>(report, "lkupEndBinLocation").IntValue = lookUp.IntValue;
			report.HandleAccept();
			Assert.Equal("BINA9", PreviewRows().Rows.Cast<DataRow>().Single()["Code"]);
			report.Close();
		}

		[Fact]
		public void ThePriceFileIsBrowsedAndItsDiscountGroupsReported()
		{
			// LoginGarleRix switches the session; the GarleRix screens and look-ups below work
			// through it.
			ClientApplicationManager.Instance.LoginGarleRix();
			GarleRixCategoryBrowse categories = new GarleRixCategoryBrowse();
			categories.Show();
			categories.upperCaseEdit_Keywords.Text = "TOOLS";
			categories.HandleSearch();
			// The keywords TOOLS must find exactly one category, whose code is TOOL.
			Assert.Equal("TOOL", Grid(categories, "dataGridView1").Rows.Cast<DataRow>().Single()["Code"]);
			categories.Close();

			GarleRixDiscountGroupLookUp lookUp = new GarleRixDiscountGroupLookUp();
			Type(lookUp, "textEditCode", "FAST-B");
			lookUp.HandleLeaveWhenTextChanged();
			// The code FAST-B resolves to Oid 2 in that data.
			Assert.Equal(2, lookUp.IntValue);

			GarleRixDiscountGroupAdditionsReportEdit additions = new GarleRixDiscountGroupAdditionsReportEdit();
			additions.Show();
			AdminTests.Field<DateEdit>(additions, "dateEdit_Start").DateTimeValue = new DateTime(2026, 3, 1);
			AdminTests.Field<DateEdit>(additions, "dateEdit_End").DateTimeValue = new DateTime(2026, 6, 30);
			additions.HandleAccept();
			// Additions between 1 March and 30 June 2026 come back as FAST-B then TOOL-A; the
			// array comparison checks the order too.
			Assert.Equal(new[] { "FAST-B", "TOOL-A" }, PreviewRows().Rows.Cast<DataRow>().Select(row => (string)row["Code"]).ToArray());
			additions.Close();

			// A local discount group FAST-A is made so the HasNOLocalDiscountGroup switch has one
			// to leave out. With filter FAST, only FAST-B is expected.
			Insert("DiscountGroup", "Code, Description, Active", "FAST-A", "Fasteners", true);
			// Csv("x") only provides a fresh temp path; the report's export writes over it.
			string file = Csv("x");
			GarleRixDiscountGroupReportEdit groups = new GarleRixDiscountGroupReportEdit();
			groups.Show();
			AdminTests.Field<NationalSupplierLookUp>(groups, "nationalSupplierLookUp1").IntValue = 1;
			Type(groups, "upperCaseEdit1", "FAST");
			AdminTests.Field<SwitchEdit>(groups, "switchEdit_HasNOLocalDiscountGroup").Checked = true;
			Type(groups, "pathFilenameEdit_ExportPathAndFileName", file);
			groups.HandleAccept();
			// The screen is closed before the preview is read. The preview stays open on its own
			// until PreviewRows closes it.
			groups.Close();
			Assert.Equal("FAST-B", PreviewRows().Rows.Cast<DataRow>().Single()["Code"]);
			Assert.Contains("FAST-B", System.IO.File.ReadAllText(file));
		}
		[Fact]
		public void KitComponentsAreImportedAndKitsExported()
		{
			int kit = NewStock("KITA");
			NewStock("KITPART");
			// NewStock sets no kit flag, so KITA is marked as a kit by SQL.
			Common.GetDataTableFromSql("UPDATE Stock SET IsKit = 1 WHERE Oid = @p0", kit);
			// GetTempFileName creates an empty file. Adding ".csv" makes a different name, which
			// WriteAllText then creates.
			string file = System.IO.Path.GetTempFileName() + ".csv";
			// One component line: three KITPART in each KITA, read back below as 3.
			System.IO.File.WriteAllText(file, "StockCode,ComponentCode,Quantity\r\nKITA,KITPART,3\r\n");
			StockKitComponentImportForm import = new StockKitComponentImportForm();
			import.Show();
			Type(import, "pathFilenameEdit1", file);
			import.HandleAccept();
			import.Close();
			Assert.Equal(3m, Scalar("SELECT Quantity FROM StockComponent WHERE Stock = @p0", kit));

			StockKitExportForm export = new StockKitExportForm();
			export.Show();
			Type(export, "pathFilenameEdit1", file);
			export.HandleAccept();
			export.Close();
			Assert.Contains("KITPART", System.IO.File.ReadAllText(file));
		}

		[Fact]
		public void SupplierAndClientStockCodesAreImported()
		{
			int stock = NewStock("SUPC1");
			int supplier = NewSupplier("SUPPL1");
			// The supplier is made the item's preferred one. The code from the file is then found
			// stored against that pair.
			Common.GetDataTableFromSql("UPDATE Stock SET PreferredPayableAccount = @p0 WHERE Oid = @p1", supplier, stock);
			string file = System.IO.Path.GetTempFileName() + ".csv";
			// The NOSUCH row names no item; only SUPC1's code is checked afterwards.
			System.IO.File.WriteAllText(file, "StockCode,SupplierStockCode\r\nSUPC1,AB-123\r\nNOSUCH,X\r\n");
			StockSupplierCodeImportForm form = new StockSupplierCodeImportForm();
			form.Show();
			Type(form, "edtFileName", file);
			form.HandleAccept();
			form.Close();
			Assert.Equal("AB-123", Common.GetStringFromSql("SELECT SupplierStockCode FROM PayableStock WHERE Stock = @p0 AND PayableAccount = @p1", stock, supplier));

			// NewSupplier is reused for the customer, and the ReceivableAccount row inserted next
			// makes it a receivable account.
			int customer = NewSupplier("CUSTC1");
			Common.GetDataTableFromSql("INSERT INTO ReceivableAccount (Oid) VALUES (@p0); SELECT 1", customer);
			// An older client code, OLD, is put on another item, SUPC2, for the Delete switch to
			// deal with.
			Common.GetDataTableFromSql("INSERT INTO ReceivableStock (ReceivableAccount, Stock, ClientCode) VALUES (@p0, @p1, 'OLD'); SELECT 1", customer, NewStock("SUPC2"));
			StockReceivableCodeImportForm clientCodes = new StockReceivableCodeImportForm();
			clientCodes.Show();
			Type(clientCodes, "edtFileName", Csv("StockCode,ClientCode", "SUPC1,CLIENT-9"));
			AdminTests.Field<LookUp>(clientCodes, "receivableAccountLookUp1").IntValue = customer;
			// With Delete on, the customer's code read back must be CLIENT-9 from the file rather
			// than OLD.
			AdminTests.Field<SwitchEdit>(clientCodes, "switchEdit_Delete").Checked = true;
			clientCodes.HandleAccept();
			// The log counts the codes loaded: the file has one.
			Assert.Contains("1 client stock codes loaded", AdminTests.Field<BaseListBox>(clientCodes, "baseListBox1").GetContents());
			clientCodes.Close();
			Assert.Equal("CLIENT-9", Common.GetStringFromSql("SELECT ClientCode FROM ReceivableStock WHERE ReceivableAccount = @p0", customer));
		}

		[Fact]
		public void UnusedCategoriesAndUnbinnedEmptyItemsAreDeleted()
		{
			// UNUSEDCAT has nothing pointing at it, while USEDCAT is kept in use by a stock group.
			int category = Insert("StockCategory", "Code, Description, Active", "UNUSEDCAT", "Unused", true);
			int used = Insert("StockCategory", "Code, Description, Active", "USEDCAT", "Used", true);
			Insert("StockGroup", "Code, Description, Active, StockCategory", "USEDGRP", "Used group", true, used);
			DeleteUnusedStockCategoriesForm categories = new DeleteUnusedStockCategoriesForm();
			categories.Show();
			categories.HandleAccept();
			categories.Close();
			Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM StockCategory WHERE Oid = @p0", category));
			Assert.Equal(1m, Scalar("SELECT COUNT(*) FROM StockCategory WHERE Oid = @p0", used));

			// DELETED is the item that references are moved to. It is given an on-hand of 1, so it
			// is not empty like GONE1.
			int placeholder = NewStock("DELETED");
			int gone = NewStock("GONE1");
			// An invoice line on GONE1 shows where its reference ends up.
			int line = Insert("ReceivableInvoiceLine", "Stock, Quantity", gone, 1m);
			// With StockToUseWhenDeletingStock at 0 there is nowhere to move references, and the
			// first run must leave GONE1 in place.
			Common.GetDataTableFromSql("UPDATE Stock SET OnHand = 1 WHERE Oid = @p0; UPDATE StockManager SET StockToUseWhenDeletingStock = 0", placeholder);
			DeleteAllNonBinLocatedStockItesmsForm items = new DeleteAllNonBinLocatedStockItesmsForm();
			items.Show();
			items.HandleAccept();
			Assert.Equal(1m, Scalar("SELECT COUNT(*) FROM Stock WHERE Oid = @p0", gone));
			// Once the placeholder is set, the same form run again deletes GONE1.
			Common.GetDataTableFromSql("UPDATE StockManager SET StockToUseWhenDeletingStock = @p0", placeholder);
			items.HandleAccept();
			items.Close();
			Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM Stock WHERE Oid = @p0", gone));
			// The line now points at the placeholder and holds GONE1's full description, copied in
			// as brand, a space and the first description line that NewStock set.
			Assert.Equal(placeholder, (int)Scalar("SELECT Stock FROM ReceivableInvoiceLine WHERE Oid = @p0", line));
			Assert.Equal("Acme Item GONE1", Common.GetStringFromSql("SELECT Description FROM ReceivableInvoiceLine WHERE Oid = @p0", line));
		}
		[Fact]
		public void StockItemsAreAddedFoundEditedAndLookedUp()
		{
			StockBrowse browse = new StockBrowse();
			browse.Show();
			browse.HandleAdd();
			StockEdit edit = Open<StockEdit>();
			edit.Show();
			// The code is emptied on purpose, so the first accept is refused for the code whatever
			// a new item starts with.
			Type(edit, "upperCaseEdit_Code", "");
			Type(edit, "nameEdit_DescriptionLineOne", "Claw hammer");
			Assert.False(edit.HandleAccept());
			Assert.Contains("Stock code must be entered", edit.StatusStripText);
			Type(edit, "upperCaseEdit_Code", "HAMMER1");
			Type(edit, "nameEdit_Brand", "Bolton");
			Assert.True(Accept(edit));
			// Capitals are typed against a mixed-case description; the test expects the search to
			// find it all the same.
			browse.upperCaseEdit_Keywords.Text = "CLAW HAMMER";
			browse.HandleSearch();
			// The full description is the brand then the first description line.
			Assert.Equal("Bolton Claw hammer", Grid(browse, "dataGridViewBase1").Rows.Cast<DataRow>().Single()["FullDescription"]);
			// HandleEdit opens the row the grid is on, which is the single row just found.
			browse.HandleEdit();
			edit = Open<StockEdit>();
			edit.Show();
			// "45.50" typed as text reaches the row through the binding and is stored as 45.5.
			Type(edit, "moneyEdit_SellingPrice", "45.50");
			Assert.True(Accept(edit));
			browse.Close();
			Assert.Equal(45.5m, Scalar("SELECT SellingPrice FROM Stock WHERE Code = 'HAMMER1'"));

			StockLookUp lookUp = new StockLookUp();
			Type(lookUp, "textEditCode", "HAMMER1");
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal((int)Scalar("SELECT Oid FROM Stock WHERE Code = 'HAMMER1'"), lookUp.IntValue);
		}

		[Fact]
		public void StockGroupsCategoriesAndListsAreAddedAndFound()
		{
			StockCategoryBrowse categories = new StockCategoryBrowse();
			categories.Show();
			categories.HandleAdd();
			StockCategoryEdit categoryEdit = Open<StockCategoryEdit>();
			categoryEdit.Show();
			Type(categoryEdit, "upperCaseEdit1", "TOOLS");
			Type(categoryEdit, "nameEdit1", "Tools");
			Assert.True(Accept(categoryEdit));
			// Searching by the new code must give exactly one row.
			categories.upperCaseEdit_Code.Text = "TOOLS";
			categories.HandleSearch();
			Assert.Equal("Tools", Grid(categories, "dataGridView1").Rows.Cast<DataRow>().Single()["Description"]);
			categories.Close();

			StockGroupBrowse groups = new StockGroupBrowse();
			groups.Show();
			groups.HandleAdd();
			StockGroupEdit groupEdit = Open<StockGroupEdit>();
			groupEdit.Show();
			Type(groupEdit, "upperCaseEdit1", "HAMMERS");
			Type(groupEdit, "nameEdit1", "Hammers");
			Assert.True(Accept(groupEdit));
			// No filter is set here, so the new group is looked for among all rows with Contains
			// rather than Single.
			groups.HandleSearch();
			Assert.Contains(Grid(groups, "dataGridViewBase1").Rows.Cast<DataRow>(), row => (string)row["Code"] == "HAMMERS");
			groups.Close();

			StockListBrowse lists = new StockListBrowse();
			lists.Show();
			lists.HandleAdd();
			StockListEdit listEdit = Open<StockListEdit>();
			listEdit.Show();
			Type(listEdit, "upperCaseEdit_Code", "DECK");
			// The item is saved while the list screen is open, so the look-up below can find it by
			// Oid.
			NewStock("DECKSCREW");
			AdminTests.Field<StockLookUp>(listEdit, "stockLookUp_Item").IntValue = (int)Scalar("SELECT Oid FROM Stock WHERE Code = 'DECKSCREW'");
			AdminTests.Field<QuantityEdit>(listEdit, "quantityEdit_Quantity").Value = 200m;
			// The look-up and quantity are read by the Add Item button, which makes the list line
			// from them.
			AdminTests.Field<System.Windows.Forms.Button>(listEdit, "button_AddItem").PerformClick();
			Assert.True(Accept(listEdit));
			lists.Close();
			// The join reads the quantity of the DECK list's line.
			Assert.Equal(200m, Scalar("SELECT Quantity FROM StockListItem JOIN StockList ON StockList.Oid = StockListItem.StockList WHERE StockList.Code = 'DECK'"));
		}
		[Fact]
		public void AStockTakeIsPreparedCountedAndPosted()
		{
			int stock = NewStock("COUNT1");
			int bin = Insert("BinLocation", "Code, Description, Active", "CT01", "Count bin", true);
			// Branch 1 opens with 10 of the item; the fifth and sixth arguments are cost and
			// quantity, here 0 and 10.
			Stock.RecordManualAdjustment("Opening", stock, 1, DateTime.Today, 0m, 10m, false, true);
			// The item is placed in bin CT01, so a take limited to that bin includes it.
			Stock.SetBranchBinLocation(stock, 1, bin, 10);
			// COUNT2 has stock but no bin; it plays the item found on the shelf during the count.
			int found = NewStock("COUNT2");
			Stock.RecordManualAdjustment("Opening", found, 1, DateTime.Today, 0m, 3m, false, true);

			StockTakeBrowse browse = new StockTakeBrowse();
			browse.Show();
			browse.HandleAdd();
			StockTakeEdit edit = Open<StockTakeEdit>();
			edit.Show();
			Type(edit, "edtDescription", "Aisle count");
			AdminTests.Field<DateEdit>(edit, "edtStockTakeDate").DateTimeValue = DateTime.Today;
			AdminTests.Field<BranchLookUp>(edit, "lkupBranch").IntValue = 1;
			// IntValue alone does not reach the stock take row, so each look-up's first binding is
			// written, as Pick does.
			AdminTests.Field<BranchLookUp>(edit, "lkupBranch").DataBindings[0].WriteValue();
			AdminTests.Field<BinLocationLookUp>(edit, "lkupStartBinLocation").IntValue = bin;
			AdminTests.Field<BinLocationLookUp>(edit, "lkupStartBinLocation").DataBindings[0].WriteValue();
			AdminTests.Field<BinLocationLookUp>(edit, "lkupEndBinLocation").IntValue = bin;
			AdminTests.Field<BinLocationLookUp>(edit, "lkupEndBinLocation").DataBindings[0].WriteValue();
			// Prepare asks for confirmation in a message box, which the timer answers Yes while
			// the click blocks.
			Answer("Yes", () => AdminTests.Field<Button>(edit, "btnPrepareForStockTake").PerformClick());
			// The take's Oid is read from the screen's data set, so the prepare must have saved
			// it.
			int take = new StockTakeDR(edit.DataSet).Oid;
			// Preparing records the expected quantity, 10, on the item's branch row.
			Assert.Equal(10m, Stock.GetStockBranchDRFromStockAndBranch(stock, 1).StockTakeExpectedQuantity);

			AdminTests.Field<Button>(edit, "btnEnterStockSheetResults").PerformClick();
			StockTakeResultsEdit results = Open<StockTakeResultsEdit>();
			results.Show();
			DataGridView grid = AdminTests.Field<DataGridView>(results, "grdBinLocations");
			// Only CT01 is in the take's range, so there is one bin row.
			Assert.Single(grid.Rows.Cast<DataGridViewRow>());
			grid.Rows[0].Selected = true;
			AdminTests.Field<QuantityEdit>(results, "edtQuantity").DecimalValue = 8;
			AdminTests.Field<Button>(results, "btnNext").PerformClick();
			// The same found item is added to the same bin twice, with 3 each time. The count
			// below expects one bin row, not two.
			for (int i = 0; i < 2; i++)
			{
				AdminTests.Field<StockLookUp>(results, "lkupStock").IntValue = found;
				AdminTests.Field<BinLocationLookUp>(results, "lkupBinLocation").IntValue = bin;
				AdminTests.Field<QuantityEdit>(results, "edtQuantityNewStock").DecimalValue = 3;
				AdminTests.Field<Button>(results, "btnAddStock").PerformClick();
			}
			AdminTests.Field<Button>(results, "btnSaveDetails").PerformClick();
			Assert.Equal(1m, Scalar("SELECT COUNT(*) FROM StockBranchBinLocation WHERE StockBranch = @p0", Stock.GetStockBranchDRFromStockAndBranch(found, 1).Oid));
			// Stock moves after the count. The 7 expected after posting is the 9 passed here less
			// the 2 by which the count of 8 fell short of the expected 10.
			Stock.RecordManualAdjustment("Sold meanwhile", stock, 1, DateTime.Today, 0m, 9m, false, true);
			results.Close();

			Answer("Yes", () => AdminTests.Field<Button>(edit, "btnPostStockAdjustments").PerformClick());
			edit.Close();
			browse.Close();
			Assert.Equal(7m, Stock.GetOnHandQuantityForABranch(stock, 1));
			// The take read back must carry a posted time other than DateTime.MinValue.
			Assert.NotEqual(DateTime.MinValue, new StockTakeDR(Stock.GetStockTakeDataSet(take)).PostedDateTime);
		}
		[Fact]
		public void ATransferIsEnteredSentAndReceived()
		{
			int stock = NewStock("SEND1");
			int toBranch = NewBranch("RCV");
			// Branch 1 opens with 6 at cost 4.
			Stock.RecordManualAdjustment("Opening", stock, 1, DateTime.Today, 4m, 6m, true, true);
			StockTransferBrowse browse = new StockTransferBrowse();
			browse.Show();
			browse.HandleAdd();
			StockTransferEdit edit = Open<StockTransferEdit>();
			edit.Show();
			// The branch and staff look-ups are bound to the transfer, so Pick writes them. The
			// stock and quantity below are read by the Add Stock button instead.
			Pick(edit, "lkupToBranch", toBranch);
			Pick(edit, "lkupTransferOutStaff", 1);
			AdminTests.Field<StockLookUp>(edit, "lkupStock").IntValue = stock;
			AdminTests.Field<DecimalEdit>(edit, "edtQuantity").DecimalValue = 5;
			AdminTests.Field<Button>(edit, "btnAddStock").PerformClick();
			AdminTests.Field<Button>(edit, "btnConfirmOut").PerformClick();
			// Confirming out must save and close the screen; if it doesn't, its status text
			// becomes the failure message.
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			// Sending 5 of the 6 leaves 1 in branch 1.
			Assert.Equal(1m, Stock.GetOnHandQuantityForABranch(stock, 1));

			browse.HandleSearch();
			// The newest transfer is taken as the last row of the grid.
			DataRow sent = Grid(browse, "dataGridView1").Rows.Cast<DataRow>().Last();
			Assert.Equal((int)enumStockTransferStatus.StockGoodsInTransit, Convert.ToInt32(sent["Status"]));
			browse.HandleEdit();
			edit = Open<StockTransferEdit>();
			edit.Show();
			Pick(edit, "lkupTransferInStaff", 1);
			AdminTests.Field<Button>(edit, "btnConfirmIn").PerformClick();
			browse.Close();
			// The receiving branch gets the 5 at the sender's cost of 4.
			Assert.Equal(5m, Stock.GetOnHandQuantityForABranch(stock, toBranch));
			Assert.Equal(4m, Stock.GetStockBranchDRFromStockAndBranch(stock, toBranch).CurrentAverageCost);
			// Deleting a received transfer must be refused, so DeleteStockTransfer returns false.
			Assert.False(Stock.DeleteStockTransfer(Convert.ToInt32(sent["Oid"]), enumStockTransferStatus.StockGoodsReceived));
		}
		[Fact]
		public void AnAdjustmentSetsTheCountAndRefusesAKit()
		{
			int stock = NewStock("ADJSCR");
			NewStockAdjustmentEdit edit = new NewStockAdjustmentEdit();
			edit.Show();
			AdminTests.Field<StockLookUp>(edit, "lkupStock").IntValue = stock;
			AdminTests.Field<BranchLookUp>(edit, "lkupBranch").IntValue = 1;
			// A new on-shelf quantity of 15 sets the count for the item in branch 1.
			AdminTests.Field<QuantityEdit>(edit, "edtNewOnShelfQuantity").DecimalValue = 15;
			edit.HandleAccept();
			Assert.Equal(15m, Stock.GetOnHandQuantityForABranch(stock, 1));
			AdminTests.Field<StockLookUp>(edit, "lkupStock").IntValue = stock;
			AdminTests.Field<QuantityEdit>(edit, "edtOnShelfQuantity").DecimalValue = 15;
			// The item is picked again, and the current 15 with an adjustment of −4 gives 11.
			AdminTests.Field<QuantityEdit>(edit, "edtAdjustQuantityBy").DecimalValue = -4;
			edit.HandleAccept();
			Assert.Equal(11m, Stock.GetOnHandQuantityForABranch(stock, 1));
			// The month's changed quantity is the net of both runs: 15 − 4 = 11.
			Assert.Equal(11m, Scalar("SELECT ChangedQuantity FROM StockBranchMonth WHERE StockBranch = @p0", Stock.GetStockBranchDRFromStockAndBranch(stock, 1).Oid));
			// A component makes the item a kit, and the next adjustment must be refused with a
			// message naming components.
			Insert("StockComponent", "Stock, Component, Quantity", stock, NewStock("ADJPART"), 1m);
			AdminTests.Field<StockLookUp>(edit, "lkupStock").IntValue = stock;
			AdminTests.Field<QuantityEdit>(edit, "edtNewOnShelfQuantity").DecimalValue = 3;
			edit.HandleAccept();
			Assert.Contains("components", edit.StatusStripText);
			edit.Close();
			// The newest adjustment is still the −4 one, so the refused run stored none.
			Assert.StartsWith("Adjustment -4", Common.GetStringFromSql("SELECT TOP 1 Description FROM StockAdjustment WHERE Stock = @p0 ORDER BY Oid DESC", stock));
		}

		[Fact]
		public void AProposalBecomesAStockItem()
		{
			StockProposalBrowse browse = new StockProposalBrowse();
			browse.Show();
			browse.HandleAdd();
			StockProposalEdit edit = Open<StockProposalEdit>();
			edit.Show();
			Type(edit, "edtStockCode", "PROPOSED1");
			Type(edit, "edtDescriptionLineOne", "Proposed drill");
			AdminTests.Field<PriceEdit>(edit, "edtSellingPrice").DecimalValue = 99;
			AdminTests.Field<PriceEdit>(edit, "edtSellingPrice").DataBindings[0].WriteValue();
			// The button opens a StockEdit filled from the proposal, and accepting it saves the
			// item.
			AdminTests.Field<Button>(edit, "btnCreateStockItem").PerformClick();
			StockEdit stockEdit = Open<StockEdit>();
			Assert.True(Accept(stockEdit));
			browse.Close();
			Assert.Equal(99m, Scalar("SELECT SellingPrice FROM Stock WHERE Code = 'PROPOSED1'"));
			// The item keeps the proposal's price of 99, and the proposal row is gone.
			Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM StockProposal WHERE Code = 'PROPOSED1'"));
		}

		[Fact]
		public void ABillOfMaterialIsMadeFromItsLines()
		{
			int made = NewStock("BOMMADE");
			int part = NewStock("BOMPART");
			// Twenty parts at cost 2 in branch 1.
			Stock.RecordManualAdjustment("Opening", part, 1, DateTime.Today, 2m, 20m, true, true);
			StockBillOfMaterialBrowse browse = new StockBillOfMaterialBrowse();
			browse.Show();
			browse.HandleAdd();
			StockBillOfMaterialEdit edit = Open<StockBillOfMaterialEdit>();
			edit.Show();
			Type(edit, "upperCaseEdit1", "BOM1");
			Pick(edit, "stockLookUp1", made);
			Pick(edit, "branchLookUp1", 1);
			// Two items are to be made, and this binding write puts that quantity on the bill.
			AdminTests.Field<QuantityEdit>(edit, "quantityEdit1").DecimalValue = 2;
			AdminTests.Field<QuantityEdit>(edit, "quantityEdit1").DataBindings[0].WriteValue();
			// The line dialog opens modally from a private handler invoked by reflection. OnDialog
			// fills in 3 parts per item and accepts the dialog while the handler waits.
			OnDialog<StockBillOfMaterialLineEdit>(line =>
			{
				Pick(line, "stockLookUp1", part);
				AdminTests.Field<QuantityEdit>(line, "quantityEdit1").DecimalValue = 3;
				AdminTests.Field<QuantityEdit>(line, "quantityEdit1").DataBindings[0].WriteValue();
				Accept(line);
			}, () => edit.GetType().GetMethod("HandleAddStockBillOfMaterialLine", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit, null));
			// With the code blanked, Pick List's save fails and the bill must stay open.
			Type(edit, "upperCaseEdit1", "");
			AdminTests.Field<System.Windows.Forms.Button>(edit, "button_PickList").PerformClick();
			Assert.False(edit.IsDisposed, "a pick list whose save failed closed the bill");
			Type(edit, "upperCaseEdit1", "BOM1");
			// Transferring the made items ends in a message box, answered OK.
			Answer("OK", () => AdminTests.Field<System.Windows.Forms.Button>(edit, "button_TransferMadeItems").PerformClick());
			browse.Close();
			// 20 parts less 2 made × 3 each leaves 14. Each made item takes 3 parts at cost 2, so
			// its average cost is 6.
			Assert.Equal(14m, Stock.GetOnHandQuantityForABranch(part, 1));
			Assert.Equal(2m, Stock.GetOnHandQuantityForABranch(made, 1));
			Assert.Equal(6m, Stock.GetStockBranchDRFromStockAndBranch(made, 1).CurrentAverageCost);
			foreach (int item in new[] { part, made })
			{
				int month = (int)Scalar("SELECT Oid FROM StockBranchMonth WHERE StockBranch = @p0", Stock.GetStockBranchDRFromStockAndBranch(item, 1).Oid);
				// For each of the two items, the proof check of its month row must return nothing.
				Assert.Empty(Stock.CheckStockBranchMonthProofArrayIsValid(month, Stock.GetStockBranchMonthProofTable(month)));
			}
		}
		[Fact]
		public void StockIsPutInBinsMovedAndLabelled()
		{
			int stock = NewStock("SHELF1");
			int binA = Insert("BinLocation", "Code, Description, Active", "SHA01", "Shelf A", true);
			int binB = Insert("BinLocation", "Code, Description, Active", "SHB01", "Shelf B", true);
			// The quick form puts SHELF1 in shelf A with sort order 10.
			StockQuickBinLocationChangeForm quick = new StockQuickBinLocationChangeForm();
			quick.Show();
			AdminTests.Field<BranchLookUp>(quick, "lkupBranch").IntValue = 1;
			AdminTests.Field<BinLocationLookUp>(quick, "lkupBinLocation").IntValue = binA;
			AdminTests.Field<StockLookUp>(quick, "lkupStock").IntValue = stock;
			AdminTests.Field<IntegerEdit>(quick, "edtSortOrder").IntValue = 10;
			quick.HandleAccept();
			quick.Close();

			BinLocationManagementEdit manage = new BinLocationManagementEdit();
			manage.Show();
			AdminTests.Field<BranchLookUp>(manage, "lkupBranch").IntValue = 1;
			Type(manage, "edtBinLocationCode", "SHA01");
			AdminTests.Field<Button>(manage, "btnSearchBinLocations").PerformClick();
			// Searching by bin code and loading the bin fills its content grid.
			AdminTests.Field<Button>(manage, "btnLoadBinLocation").PerformClick();
			DataGridView content = AdminTests.Field<DataGridView>(manage, "grdBinContent");
			Assert.Equal("SHELF1", ((DataRowView)content.Rows.Cast<DataGridViewRow>().Single().DataBoundItem)["StockCode"]);
			// The edit handler works on the grid's current row, so that row is made current first.
			// The handler is private and is called with a null sender.
			content.CurrentCell = content.Rows[0].Cells[0];
			manage.GetType().GetMethod("HandleBinContentEditEvent", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(manage, new object[] { null, EventArgs.Empty });
			StockBranchBinLocationEdit binEdit = Open<StockBranchBinLocationEdit>();
			AdminTests.Field<IntegerEdit>(binEdit, "edtSortOrder").IntValue = 30;
			// The new sort order 30 is written to the bin row before the accept, and Save Only
			// then stores it.
			AdminTests.Field<IntegerEdit>(binEdit, "edtSortOrder").DataBindings[0].WriteValue();
			Assert.True(Accept(binEdit), binEdit.StatusStripText);
			AdminTests.Field<Button>(manage, "button_SaveOnly").PerformClick();
			Assert.Equal(30m, Scalar("SELECT SortOrder FROM StockBranchBinLocation WHERE BinLocation = @p0", binA));
			// Choosing shelf B and transferring out moves the item's bin row there.
			AdminTests.Field<BinLocationLookUp>(manage, "lkupBinLocation").IntValue = binB;
			AdminTests.Field<Button>(manage, "btnTransferStockOut").PerformClick();
			manage.Close();
			Assert.Equal((decimal)binB, Scalar("SELECT BinLocation FROM StockBranchBinLocation JOIN StockBranch ON StockBranch.Oid = StockBranchBinLocation.StockBranch WHERE StockBranch.Stock = @p0", stock));

			StockBinLocationLabelReportEdit labels = new StockBinLocationLabelReportEdit();
			labels.Show();
			AdminTests.Field<BranchLookUp>(labels, "lkupBranch").IntValue = 1;
			AdminTests.Field<BinLocationLookUp>(labels, "lkupStartBinLocation").IntValue = binB;
			AdminTests.Field<BinLocationLookUp>(labels, "lkupEndBinLocation").IntValue = binB;
			AdminTests.Field<SwitchEdit>(labels, "swedtNewLabelRequired").Checked = true;
			labels.HandleAccept();
			// The label's barcode is the bin code between asterisks.
			Assert.Equal("*SHB01*", PreviewRows().Rows.Cast<DataRow>().Single()["Barcode"]);
			// Clearing asks for confirmation; after Yes, no row in shelf B still needs a new
			// label.
			Answer("Yes", () => AdminTests.Field<Button>(labels, "btnClearNewLabels").PerformClick());
			labels.Close();
			Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM StockBranchBinLocation WHERE NewLabelRequired = 1 AND BinLocation = @p0", binB));
		}
		/// <summary>
		/// Runs the report screen (made ready by the action) and gives the rows it previewed.
		/// </summary>
		private static DataTable Report<T>(Action<T> filters) where T : BaseForm, new()
		{
			// The new() constraint lets any report screen be made here. It is shown, filtered,
			// accepted and closed, which leaves its preview for PreviewRows.
			T screen = new T();
			screen.Show();
			filters(screen);
			screen.HandleAccept();
			screen.Close();
			return PreviewRows();
		}

		[Fact]
		public void TheStockReportScreensShowWhatWasEnteredFilteredAsChosen()
		{
			int branch = NewBranch("RPT");
			int stock = NewStock("RPTITEM");
			// The item is 2 below zero in the new branch, at cost 8.
			Stock.RecordManualAdjustment("Oversold", stock, branch, DateTime.Today, 8m, -2m, true, true);
			// Reorder level 5, quantity 10 and maximum 20, the same order the reorder import's
			// columns use. The end-of-day step then works out what to order.
			Stock.SetStockBranchReorderLevel(branch, stock, 5m, 10m, 20m);
			Stock.EndOfDayStockSetStockBranchShouldOrderDetails(branch);
			int other = NewStock("RPTOTHER");
			Stock.RecordManualAdjustment("Counted", other, branch, DateTime.Today, 0m, 4m, false, true);

			Assert.Equal("RPTITEM", Report<NegativeStockReportEdit>(r => AdminTests.Field<BranchLookUp>(r, "lkupBranch").IntValue = branch).Rows.Cast<DataRow>().Single()["StockCode"]);
			// The order quantity of 22 is the maximum of 20 less the on-hand of −2.
			Assert.Equal(22m, Convert.ToDecimal(Report<StockExpectedToOrderReportEdit>(r => AdminTests.Field<BranchLookUp>(r, "lkupBranch").IntValue = branch).Rows.Cast<DataRow>().Single()["ShouldOrderQuantity"]));
			// Neither item has a bin. With detail only and stock code order, the two come back in
			// code order.
			Assert.Equal(new[] { "RPTITEM", "RPTOTHER" }, Report<StockMissingBinLocationReportEdit>(r =>
			{
				AdminTests.Field<BranchLookUp>(r, "lkupBranch").IntValue = branch;
				AdminTests.Field<SwitchEdit>(r, "swedtDetailOnly").Checked = true;
				AdminTests.Field<BaseCombo>(r, "cmbReportOrder").SelectedValue = Veldazo.Report.StockMissingBinLocationReport.enumReportOrder.StockCode;
			}).Rows.Cast<DataRow>().Select(row => (string)row["StockCode"]).ToArray());
			// The value filter at 0 and the item look-up narrow the management report to RPTOTHER.
			Assert.Equal("RPTOTHER", Report<StockManagementReportEdit>(r =>
			{
				AdminTests.Field<BranchLookUp>(r, "lkupBranch").IntValue = branch;
				AdminTests.Field<MoneyEdit>(r, "edtValueOver").DecimalValue = 0;
				AdminTests.Field<StockLookUp>(r, "lkupStock").IntValue = other;
			}).Rows.Cast<DataRow>().Single()["StockCode"]);
			string file = System.IO.Path.GetTempFileName() + ".csv";
			// With the switch off and an export path given, the listing's rows and the written
			// file must both contain RPTITEM.
			Assert.Contains(Report<StockListingReportEdit>(r =>
			{
				AdminTests.Field<SwitchEdit>(r, "switchEdit_NoOnHand").Checked = false;
				Type(r, "pathFilenameEdit1", file);
			}).Rows.Cast<DataRow>(), row => (string)row["StockCode"] == "RPTITEM");
			Assert.Contains("RPTITEM", System.IO.File.ReadAllText(file));
		}
		/// <summary>
		/// Writes a .csv file of the lines given and gives its name.
		/// </summary>
		private static string Csv(params string[] lines)
		{
			// GetTempFileName creates an empty file. Adding ".csv" gives a different name, which
			// WriteAllText creates.
			string file = System.IO.Path.GetTempFileName() + ".csv";
			// Each line ends with CRLF, the last one included, so Csv("a", "b") writes a, CRLF, b,
			// CRLF.
			System.IO.File.WriteAllText(file, string.Join("\r\n", lines) + "\r\n");
			return file;
		}

		[Fact]
		public void FilesAdjustStockSetReorderLevelsAndBinItems()
		{
			int branch = NewBranch("IMP");
			int stock = NewStock("IMPITEM");
			StockFileDrivenStockAdjustmentForm adjust = new StockFileDrivenStockAdjustmentForm();
			adjust.Show();
			// A header, then IMPITEM set to 7 at average cost 3.5, and a NOSUCH row that names no
			// item.
			Type(adjust, "edtFileName", Csv("BranchCode,StockCode,NewStockQuantity,NewBranchAverageCost", "IMP,IMPITEM,7,3.5", "IMP,NOSUCH,1,1"));
			Type(adjust, "generalTextEdit1", "Year end count");
			adjust.HandleAccept();
			adjust.Close();
			Assert.Equal(7m, Stock.GetOnHandQuantityForABranch(stock, branch));
			Assert.Equal(3.5m, Stock.GetStockBranchDRFromStockAndBranch(stock, branch).CurrentAverageCost);

			StockBranchImportReorderLevelForm reorder = new StockBranchImportReorderLevelForm();
			reorder.Show();
			// Reorder level 2, quantity 6 and maximum 12 for IMPITEM in IMP; the maximum is read
			// back.
			Type(reorder, "pathFilenameEdit1", Csv("BranchCode,StockCode,ReorderLevel,ReorderQuantity,MaxQuantity", "IMP,IMPITEM,2,6,12"));
			reorder.HandleAccept();
			reorder.Close();
			Assert.Equal(12m, Stock.GetStockBranchDRFromStockAndBranch(stock, branch).MaximumQuantity);

			StockBranchBinLocationImportForm bins = new StockBranchBinLocationImportForm();
			bins.Show();
			// IMPBIN is not inserted by this test. The file names it by code, with sort order 5
			// and a new label wanted.
			Type(bins, "edtFileName", Csv("Branch,BinLocation,Stock,SortOrder,NewLabelRequired", "IMP,IMPBIN,IMPITEM,5,1"));
			bins.HandleAccept();
			bins.Close();
			Assert.Equal(5m, Scalar("SELECT SortOrder FROM StockBranchBinLocation JOIN BinLocation ON BinLocation.Oid = StockBranchBinLocation.BinLocation WHERE BinLocation.Code = 'IMPBIN'"));
		}
		[Fact]
		public void ItemsGroupsAndDuplicatedBranchRowsAreConsolidated()
		{
			int keep = NewStock("KEEPME");
			int drop = NewStock("DROPME");
			// KEEPME opens with 2 and DROPME with 3 in branch 1.
			Stock.RecordManualAdjustment("Opening", keep, 1, DateTime.Today, 0m, 2m, false, true);
			Stock.RecordManualAdjustment("Opening", drop, 1, DateTime.Today, 0m, 3m, false, true);
			int line = Insert("ReceivableInvoiceLine", "Stock, Quantity", drop, 1m);
			StockConsolidateForm items = new StockConsolidateForm();
			items.Show();
			// DROPME is folded into KEEPME: its row goes, the invoice line is repointed and the
			// on-hand adds up to 2 + 3 = 5.
			AdminTests.Field<StockLookUp>(items, "stockLookUp_Delete").IntValue = drop;
			AdminTests.Field<StockLookUp>(items, "stockLookUp_Consolidate").IntValue = keep;
			items.HandleAccept();
			items.Close();
			Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM Stock WHERE Oid = @p0", drop));
			Assert.Equal((decimal)keep, Scalar("SELECT Stock FROM ReceivableInvoiceLine WHERE Oid = @p0", line));
			Assert.Equal(5m, Scalar("SELECT OnHand FROM StockBranch WHERE Stock = @p0 AND Branch = 1", keep));

			int groupKeep = Insert("StockGroup", "Code, Description, Active", "GKEEP", "Kept", true);
			int groupDrop = Insert("StockGroup", "Code, Description, Active", "GDROP", "Dropped", true);
			// KEEPME is put in the group being dropped, so the group consolidation has to move it.
			Common.GetDataTableFromSql("UPDATE Stock SET StockGroup = @p0 WHERE Oid = @p1", groupDrop, keep);
			StockGroupConsolidateForm groups = new StockGroupConsolidateForm();
			groups.Show();
			AdminTests.Field<StockGroupLookUp>(groups, "stockGroupLookUp_Delete").IntValue = groupDrop;
			AdminTests.Field<StockGroupLookUp>(groups, "stockGroupLookUp_Consolidate").IntValue = groupKeep;
			groups.HandleAccept();
			groups.Close();
			Assert.Equal((decimal)groupKeep, Scalar("SELECT StockGroup FROM Stock WHERE Oid = @p0", keep));

			// A second StockBranch row for the same item and branch, holding 4. Merging must leave
			// one row with 5 + 4 = 9.
			Insert("StockBranch", "Stock, Branch, OnHand, StockTake", keep, 1, 4m, 0);
			ConsolidateDuplicatedStockBranchRecordsForm duplicates = new ConsolidateDuplicatedStockBranchRecordsForm();
			duplicates.Show();
			duplicates.HandleAccept();
			duplicates.Close();
			Assert.Equal(9m, Scalar("SELECT SUM(OnHand) FROM StockBranch WHERE Stock = @p0 AND Branch = 1", keep));
			Assert.Equal(1m, Scalar("SELECT COUNT(*) FROM StockBranch WHERE Stock = @p0 AND Branch = 1", keep));
		}
		[Fact]
		public void MonthsAreCheckedAndTheStockMonthClosed()
		{
			int branch = NewBranch("MTH");
			int stock = NewStock("MONTH1");
			// Ten at cost 6 in a branch of its own.
			Stock.RecordManualAdjustment("Counted", stock, branch, DateTime.Today, 6m, 10m, true, true);
			// The last day of the current month: from 15 May, the first of the month plus a month
			// is 1 June, and one day less is 31 May.
			DateTime monthEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
			StockBranchMonthCheckForm check = new StockBranchMonthCheckForm();
			check.Show();
			AdminTests.Field<BranchLookUp>(check, "lkupBranch").IntValue = branch;
			AdminTests.Field<DateMonthEndEdit>(check, "edtMonthEnd").DateTimeValue = monthEnd;
			// A consistent month gives no line for MONTH1.
			AdminTests.Field<Button>(check, "btnRunCheck").PerformClick();
			Assert.DoesNotContain(AdminTests.Field<BaseListBox>(check, "baseListBox1").Items.Cast<object>(), item => item.ToString().Contains("MONTH1"));
			// The changed quantity is made 11 against the 10 actually moved, so the next check
			// must list MONTH1.
			Common.GetDataTableFromSql("UPDATE StockBranchMonth SET ChangedQuantity = 11 WHERE StockBranch IN (SELECT Oid FROM StockBranch WHERE Stock = @p0)", stock);
			AdminTests.Field<Button>(check, "btnRunCheck").PerformClick();
			Assert.Contains(AdminTests.Field<BaseListBox>(check, "baseListBox1").Items.Cast<object>(), item => item.ToString().Contains("MONTH1"));
			check.Close();

			// The stock manager's month ending is set to this month, so the close works on it.
			Common.GetDataTableFromSql("UPDATE StockManager SET MonthEndingDate = @p0", monthEnd);
			StockCloseMonthForm close = new StockCloseMonthForm();
			close.Show();
			close.HandleAccept();
			// The log lines are joined so a failed assert shows them all.
			string log = string.Join(" | ", AdminTests.Field<BaseListBox>(close, "baseListBox1").Items.Cast<object>());
			close.Close();
			Assert.True(log.Contains("closed"), log);
			// The closed month's average cost is the adjustment's 6.
			Assert.Equal(6m, Scalar("SELECT MonthEndAverageCost FROM StockBranchMonth WHERE StockBranch IN (SELECT Oid FROM StockBranch WHERE Stock = @p0)", stock));
			// The month ending moves on a month: from 31 May, 1 June plus a month is 1 July, and
			// one day less is 30 June.
			Assert.Equal(monthEnd.AddDays(1).AddMonths(1).AddDays(-1), Stock.GetStockManagerDR().MonthEndingDate);
			// The branch's journal lines to account 1200 total 60, the 10 held at cost 6.
			Assert.Equal(60m, Scalar("SELECT SUM(Amount) FROM GeneralLedgerJournalLine JOIN GeneralLedgerAccount ON GeneralLedgerAccount.Oid = GeneralLedgerJournalLine.GeneralLedgerAccount"
				+ " WHERE GeneralLedgerAccount.Code = '1200' AND Branch = @p0 AND Department IS NOT NULL", branch));
		}
		[Fact]
		public void TheStockManagerIsOpenedFromTheMenuAndSaved()
		{
			MainForm main = new MainForm();
			main.Show();
			// Opened the way the menu opens it, by screen name.
			StockManagerEdit edit = (StockManagerEdit)main.OpenScreen("StockManagerEdit");
			bool check = Stock.GetStockManagerDR().StockTransferCheckForNegativeStock;
			// The switch is flipped from the saved StockTransferCheckForNegativeStock and its
			// binding written, so the save must store the opposite value.
			AdminTests.Field<SwitchEdit>(edit, "switchEdit3").Checked = !check;
			AdminTests.Field<SwitchEdit>(edit, "switchEdit3").DataBindings[0].WriteValue();
			Assert.True(Accept(edit), edit.StatusStripText);
			main.Close();
			Assert.Equal(!check, Stock.GetStockManagerDR().StockTransferCheckForNegativeStock);
		}
		[Fact]
		public void NegativeStockIsClearedAndAverageCostsChecked()
		{
			int branch = NewBranch("CLR");
			int stock = NewStock("CLEAR1");
			// The item is 4 below zero at cost 100, in a new branch.
			Stock.RecordManualAdjustment("Oversold", stock, branch, DateTime.Today, 100m, -4m, true, true);
			StockBranchClearanceAdjustmentEdit clearance = new StockBranchClearanceAdjustmentEdit();
			clearance.Show();
			AdminTests.Field<BranchLookUp>(clearance, "branchLookUp1").IntValue = branch;
			// Both button handlers are private, so they are called by reflection with a null
			// sender. The list must name CLEAR1 before the second handler zeroes it.
			clearance.GetType().GetMethod("button_ShowNegativeStock_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(clearance, new object[] { null, EventArgs.Empty });
			Assert.Contains(AdminTests.Field<BaseListBox>(clearance, "baseListBox1").Items.Cast<object>(), item => item.ToString().Contains("CLEAR1"));
			clearance.GetType().GetMethod("button_AdjustNegativeStockToZero_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(clearance, new object[] { null, EventArgs.Empty });
			clearance.Close();
			Assert.Equal(0m, Stock.GetOnHandQuantityForABranch(stock, branch));

			StockBranchAverageCostInconsistenciesForm costs = new StockBranchAverageCostInconsistenciesForm();
			costs.Show();
			AdminTests.Field<BranchLookUp>(costs, "lkupBranch").IntValue = branch;
			AdminTests.Field<Button>(costs, "btnRunCheck").PerformClick();
			// After the clearance, the cost check for the branch must still list CLEAR1.
			Assert.Contains(AdminTests.Field<BaseListBox>(costs, "baseListBox1").Items.Cast<object>(), item => item.ToString().Contains("CLEAR1"));
			costs.Close();
		}
		[Fact]
		public void ThePriceFileIsSearchedAndAnItemEdited()
		{
			ClientApplicationManager.Instance.LoginGarleRix();
			GarleRixBrowse browse = new GarleRixBrowse();
			browse.Show();
			browse.upperCaseEdit_Code.Text = "HAM";
			browse.HandleSearch();
			DataGridView grid = AdminTests.Field<DataGridView>(browse, "dataGridView1");
			// The HAM search returns HAM-16 then HAM-20. The second row is then made current, so
			// Edit opens HAM-20.
			Assert.Equal(new[] { "HAM-16", "HAM-20" }, Grid(browse, "dataGridView1").Rows.Cast<DataRow>().Select(row => (string)row["Code"]).ToArray());
			grid.CurrentCell = grid.Rows[1].Cells[1];
			browse.HandleEdit();
			GarleRixEdit edit = Open<GarleRixEdit>();
			edit.Show();
			Assert.Contains("HAM-20", edit.Text);
			// The change goes straight onto the record in the screen's data set, so no control or
			// binding is involved. The value is read back through GarleRixFactory's common
			// service.
			GarleRixDR item = new GarleRixDR(edit.DataSet);
			item.ReplacementDescription = "Claw hammer 20oz";
			Assert.True(Accept(edit), edit.StatusStripText);
			browse.Close();
			Assert.Equal("Claw hammer 20oz", ClientApplicationManager.Instance.GarleRixFactory.GetCommonService().GetStringFromSql("SELECT ReplacementDescription FROM GarleRix WHERE Code = 'HAM-20'"));
		}
		[Fact]
		public void ItemsAreExportedForThePriceFileAndLowMarginsAndDuplicateBarcodesShown()
		{
			int stock = NewStock("EXPORT1");
			int category = Insert("StockCategory", "Code, Description, Active", "EXPCAT", "Export category", true);
			int group = Insert("StockGroup", "Code, Description, Active, StockCategory", "EXPGRP", "Export group", true, category);
			int discount = Insert("DiscountGroup", "Code, Description, Active", "EXPDG", "Export discounts", true);
			// Parameters match by number, not by place: @p2 is the item, and @p3 is the supplier
			// made inline as the last argument.
			Common.GetDataTableFromSql("UPDATE Stock SET StockGroup = @p0, OverrideDiscountGroup = @p1, IsLinkedToGarleRixFile = 1, PreferredPayableAccount = @p3 WHERE Oid = @p2", group, discount, stock, NewSupplier("GRXSUP"));
			string file = Csv("x");
			StockExportForGarleRixFileForm export = new StockExportForGarleRixFileForm();
			export.Show();
			// The same group as start and end limits the export to EXPGRP's items.
			AdminTests.Field<StockGroupLookUp>(export, "stockGroupLookUp1_Start").IntValue = group;
			AdminTests.Field<StockGroupLookUp>(export, "stockGroupLookUp_End").IntValue = group;
			Type(export, "pathFilenameEdit1", file);
			export.HandleAccept();
			export.Close();
			Assert.Contains("EXPORT1", System.IO.File.ReadAllText(file));

			StockExportLowMarginStockForm margins = new StockExportLowMarginStockForm();
			margins.Show();
			AdminTests.Field<StockGroupLookUp>(margins, "stockGroupLookUp1_Start").IntValue = group;
			AdminTests.Field<StockGroupLookUp>(margins, "stockGroupLookUp_End").IntValue = group;
			// The limit is 60. NewStock's cost of 10 and price of 20 must count as low against it
			// for EXPORT1 to be written.
			AdminTests.Field<DecimalEdit>(margins, "decimalEdit1").DecimalValue = 60;
			Type(margins, "pathFilenameEdit1", file);
			margins.HandleAccept();
			// The log becomes the assert's message, so a missing item shows what the run reported.
			string log = string.Join(" | ", AdminTests.Field<BaseListBox>(margins, "baseListBox1").Items.Cast<object>());
			margins.Close();
			Assert.True(System.IO.File.ReadAllText(file).Contains("EXPORT1"), log);

			int other = NewStock("EXPORT2");
			// Both items get the same barcode, so the duplicates screen has a pair to show.
			Insert("StockBarcode", "Stock, Code, Quantity", stock, "9412345678901", 1m);
			Insert("StockBarcode", "Stock, Code, Quantity", other, "9412345678901", 1m);
			StockDuplicateCodesDisplayForm duplicates = new StockDuplicateCodesDisplayForm();
			duplicates.Show();
			AdminTests.Field<Button>(duplicates, "button_Search").PerformClick();
			DataGridView grid = AdminTests.Field<DataGridView>(duplicates, "dataGridViewBase1");
			DataRow[] rows = ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Where(row => (string)row["BarCode"] == "9412345678901").ToArray();
			Assert.Equal(2, rows.Length);
			grid.ClearSelection();
			// Only the grid row bound to the second of the two data rows is selected. Accepting
			// deletes that barcode and leaves one.
			grid.Rows.Cast<DataGridViewRow>().First(row => ((DataRowView)row.DataBoundItem).Row == rows[1]).Selected = true;
			duplicates.HandleAccept();
			duplicates.Close();
			Assert.Equal(1m, Scalar("SELECT COUNT(*) FROM StockBarcode WHERE Code = '9412345678901'"));
		}
		[Fact]
		public void LastBoughtAndLastSoldShowTheItemsInvoicesAndOrders()
		{
			int stock = NewStock("BOUGHT1");
			int supplier = NewSupplier("BOUGHTSUP");
			int invoice = Insert("PayableInvoice", "PayableAccount, Branch, InvoiceDate, SupplierInvoiceNo", supplier, 1, DateTime.Today, "INV-7");
			// Four at price 10 less 25% gives the net price of 7.5 shown.
			Insert("PayableInvoiceLine", "PayableInvoice, Stock, Quantity, Price, DiscountPercent", invoice, stock, 4m, 10m, 25m);
			StockLastBoughtForm form = new StockLastBoughtForm(stock);
			form.Show();
			Assert.Equal(7.5m, Convert.ToDecimal(Grid(form, "dataGridViewBase1").Rows.Cast<DataRow>().Single()["NettPrice"]));
			form.Close();

			int customer = NewSupplier("SOLDTO");
			Common.GetDataTableFromSql("INSERT INTO ReceivableAccount (Oid) VALUES (@p0); SELECT 1", customer);
			int order = Insert("SalesOrder", "Code, ReceivableAccount, Branch", "SO-77", customer, 1);
			// Two at 40 less 10% gives 36 each.
			int line = Insert("SalesOrderLine", "SalesOrder, Stock, Quantity, Price, DiscountPercent", order, stock, 2m, 40m, 10m);
			int slip = Insert("PackingSlip", "SalesOrder, Branch, DispatchedDateTime", order, 1, DateTime.Today);
			Insert("PackingSlipLine", "PackingSlip, SalesOrderLine, Stock, Quantity", slip, line, stock, 2m);
			// The form is opened with account 0 and with the customer; both must show the one
			// order line.
			foreach (int account in new int[] { 0, customer })
			{
				StockLastSoldForm sold = new StockLastSoldForm(stock, account);
				sold.Show();
				DataRow row = Grid(sold, "dataGridViewBase1").Rows.Cast<DataRow>().Single();
				Assert.Equal("SO-77", row["SalesOrderCode"]);
				Assert.Equal(36m, Convert.ToDecimal(row["NettPrice"]));
				sold.Close();
			}
		}
		[Fact]
		public void AStockBranchIsLookedUpAndItsReorderLevelsEdited()
		{
			int stock = NewStock("REORD1");
			StockBranchDR branch = Stock.GetStockBranchDRFromStockAndBranch(stock, 1);
			StockEdit owner = new StockEdit();
			// The owning StockEdit gets the item's data set and is shown. The look-up is added to
			// it, so HandleEdit runs from within that screen.
			owner.DataSet = Stock.GetStockDataSet(false, stock, false, false, true, true, false, false, false, false);
			owner.Show();
			StockBranchLookUp lookUp = new StockBranchLookUp();
			owner.Controls.Add(lookUp);
			lookUp.IntValue = branch.Oid;
			lookUp.HandleEdit();
			StockBranchEdit edit = Open<StockBranchEdit>();
			edit.Show();
			// The branch row in the edit's data set is changed directly: reorder level 3 and
			// maximum 9.
			StockBranchDR editing = new StockBranchDR(edit.DataSet.Tables["StockBranch"].Rows[0]);
			editing.ReorderLevel = 3;
			editing.MaximumQuantity = 9;
			Assert.True(Accept(edit), edit.StatusStripText);
			Assert.Equal(9m, Stock.GetStockBranchDRFromStockAndBranch(stock, 1).MaximumQuantity);

			// The component is added through the owner's button. Its look-up binding is written,
			// then the component and the owner are accepted, inner first.
			AdminTests.Field<Button>(owner, "button_AddComponent").PerformClick();
			StockComponentEdit component = Open<StockComponentEdit>();
			AdminTests.Field<StockLookUp>(component, "stockLookUp_Component").IntValue = NewStock("REORDPART");
			AdminTests.Field<StockLookUp>(component, "stockLookUp_Component").DataBindings[0].WriteValue();
			Assert.True(Accept(component), component.StatusStripText);
			Assert.True(Accept(owner), owner.StatusStripText);
			Assert.Equal(1m, Scalar("SELECT COUNT(*) FROM StockComponent WHERE Stock = @p0", stock));
		}
		[Fact]
		public void SupplierAndCustomerCodesAddedInStockEditAreSavedWithTheItemAndShownAgain()
		{
			int stock = NewStock("CODES1");
			int supplier = NewSupplier("CODSUP");
			int customer = ReceivableTests.NewAccount(0m);
			StockBrowse browse = new StockBrowse();
			browse.Show();
			// The browse is filtered to the item, so HandleEdit opens it.
			browse.upperCaseEdit_Code.Text = "CODES1";
			browse.HandleSearch();
			browse.HandleEdit();
			StockEdit edit = Open<StockEdit>();
			edit.Show();
			// Each code screen opens from StockEdit and is accepted before the item, and the
			// item's own accept saves the codes.
			ScreenDriver.Find<Button>(edit, "button_AddPayableStock").PerformClick();
			PayableStockEdit supplierCode = Open<PayableStockEdit>();
			Pick(supplierCode, "payableAccountLookUp1", supplier);
			Type(supplierCode, "upperCaseEdit1", "SUP-9");
			Assert.True(Accept(supplierCode), supplierCode.StatusStripText);
			ScreenDriver.Find<Button>(edit, "button_AddReceivableStock").PerformClick();
			ReceivableStockEdit customerCode = Open<ReceivableStockEdit>();
			Pick(customerCode, "receivableAccountLookUp1", customer);
			Type(customerCode, "upperCaseEdit1", "CUST-9");
			Assert.True(Accept(customerCode), customerCode.StatusStripText);
			Assert.True(Accept(edit), edit.StatusStripText);

			browse.HandleEdit();
			edit = Open<StockEdit>();
			edit.Show();
			DataRow supplierRow = Grid(edit, "dataGridView_PayableStock").Rows.Cast<DataRow>().Single();
			Assert.Equal("SUP-9", supplierRow["SupplierStockCode"]);
			// The account string joins the entity and account descriptions set by NewSupplier:
			// "Supplier CODSUP" and "Supplier".
			Assert.Equal("Supplier CODSUP Supplier", supplierRow["PayableAccountString"]);
			Assert.Equal("CUST-9", Grid(edit, "dataGridView_ReceivableStock").Rows.Cast<DataRow>().Single()["ClientCode"]);
			// Deletes the customer code; after the accept none is left, while the supplier code
			// stays.
			ScreenDriver.Find<Button>(edit, "button_DeleteReceivableStock").PerformClick();
			Assert.True(Accept(edit), edit.StatusStripText);
			browse.Close();
			Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM ReceivableStock WHERE Stock = @p0", stock));
			Assert.Equal(supplier, (int)Scalar("SELECT PayableAccount FROM PayableStock WHERE Stock = @p0", stock));
		}

		[Fact]
		public void TheEndOfDayRebuildsInvoicedQuantitiesAndOnHandFromTheDocuments()
		{
			int branch = NewBranch("EOD");
			int stock = NewStock("EOD1");
			Stock.RecordManualAdjustment("Opening", stock, branch, DateTime.Today, 0m, 10m, false, true);
			int invoice = Insert("ReceivableInvoice", "Branch, InvoiceDate", branch, DateTime.Today);
			// An invoice line takes 3 of the 10 on hand.
			Insert("ReceivableInvoiceLine", "ReceivableInvoice, Stock, Quantity", invoice, stock, 3m);
			// On-hand is set wrong, to 99, so the rebuild must work it out from the documents: 10
			// − 3 = 7, on both the branch row and the item.
			Common.GetDataTableFromSql("UPDATE StockBranch SET OnHand = 99 WHERE Stock = @p0", stock);
			Stock.EndOfDayStockRebuildInvoicedAndDispatched(DateTime.Today);
			Stock.EndOfDayStockRebuildOnHand();
			Assert.Equal(7m, Stock.GetOnHandQuantityForABranch(stock, branch));
			Assert.Equal(7m, Scalar("SELECT OnHand FROM Stock WHERE Oid = @p0", stock));
			int month = (int)Scalar("SELECT StockBranchMonth.Oid FROM StockBranchMonth JOIN StockBranch ON StockBranch.Oid = StockBranchMonth.StockBranch WHERE StockBranch.Stock = @p0", stock);
			// The month proof must still check out after the rebuild.
			Assert.Empty(Stock.CheckStockBranchMonthProofArrayIsValid(month, Stock.GetStockBranchMonthProofTable(month)));
		}
	

		[Fact]
		public void TheBuyingGroupContractGroupGetsTheModeDiscountOfEachMaintainedDiscountGroup()
		{
			// Only TLDZ1 is marked as maintained, with a mode discount of 12.5; TLDZ2 is not.
			int kept = Insert("DiscountGroup", "Code, Description, Active, TaldazaMaintained, TaldazaModeDiscountPercent", "TLDZ1", "Kept by the group", true, true, 12.5m);
			int other = Insert("DiscountGroup", "Code, Description, Active, TaldazaMaintained", "TLDZ2", "Not kept", true, false);
			int group = Insert("ReceivableContractGroup", "Code, Description, Active", "TALDAZA", "Buying group", true);
			// The group already has a 5% line for TLDZ1, which the log below counts as updated,
			// not added.
			Insert("ReceivableContract", "ReceivableContractGroup, DiscountGroup, DiscountPercent", group, kept, 5m);

			Veldazo.GarleRix.MakeTALDAZADiscountGroupForm form = new Veldazo.GarleRix.MakeTALDAZADiscountGroupForm();
			form.Show();
			// With no contract group the form refuses, and its last log line says why.
			Assert.False(form.HandleAccept());
			Assert.EndsWith("\tContract group not entered", AdminTests.Field<BaseListBox>(form, "baseListBox1").GetContents());
			AdminTests.Field<LookUp>(form, "receivableContractGroupLookUp1").IntValue = group;
			// HandleAccept is expected to return false after the run as well. The log gives the
			// outcome: nothing added and one line updated.
			Assert.False(form.HandleAccept());
			Assert.EndsWith("\t0 contract lines added, 1 updated", AdminTests.Field<BaseListBox>(form, "baseListBox1").GetContents());
			form.Close();

			// The line now holds 12.5, it is still the only line, and TLDZ2 got none.
			Assert.Equal(12.5m, Scalar("SELECT DiscountPercent FROM ReceivableContract WHERE ReceivableContractGroup = @p0 AND DiscountGroup = @p1", group, kept));
			Assert.Equal(1m, Scalar("SELECT COUNT(*) FROM ReceivableContract WHERE ReceivableContractGroup = @p0", group));
			Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM ReceivableContract WHERE DiscountGroup = @p0", other));
		}
	
		[Fact]
		public void ThePriceFileUpdatesTheLinkedItemsAndDropsTheCodesItNoLongerHas()
		{
			int supplier = NewSupplier("ACMELOC");
			// The supplier is linked to national supplier 1 and set to take selling prices and
			// descriptions from the price file.
			Common.GetDataTableFromSql("UPDATE PayableAccount SET NationalSupplier = 1, GarleRixUpdateSellingPrice = 1, GarleRixUpdateStockDescription = 1 WHERE Oid = @p0; SELECT 1", supplier);
			int linked = NewStock("GRX840");
			Common.GetDataTableFromSql("UPDATE Stock SET SellingPrice = 17, PreferredPayableAccount = @p0 WHERE Oid = @p1; SELECT 1", supplier, linked);
			// Links go by supplier code: SCR-840 for GRX840, SCR-999 for GRXGONE and SCR-850 for
			// GRX850. The run drops the link whose code the file no longer has.
			Insert("PayableStock", "PayableAccount, Stock, SupplierStockCode, NationalSupplierOid", supplier, linked, "SCR-840", 1);
			int gone = NewStock("GRXGONE");
			Insert("PayableStock", "PayableAccount, Stock, SupplierStockCode, NationalSupplierOid", supplier, gone, "SCR-999", 1);
			int high = NewStock("GRX850");
			// @p0 is used twice: as the item's preferred supplier and to turn on standard cost
			// updates for that supplier.
			Common.GetDataTableFromSql("UPDATE Stock SET SellingPrice = 15, PreferredPayableAccount = @p0 WHERE Oid = @p1; UPDATE PayableAccount SET GarleRixUpdateStandardCostPrice = 1 WHERE Oid = @p0; SELECT 1", supplier, high);
			Insert("PayableStock", "PayableAccount, Stock, SupplierStockCode, NationalSupplierOid", supplier, high, "SCR-850", 1);

			// The folder is created under the working directory before the run.
			System.IO.Directory.CreateDirectory("var/documents/outbound");
			UpdateFromGarleRixForm form = new UpdateFromGarleRixForm();
			form.Show();
			Pick(form, "nationalSupplierLookUp1", 1);
			AdminTests.Field<SwitchEdit>(form, "switchEdit_UpdateLowerCostPrices").Checked = true;
			// The run opens a communication screen modally. OnDialog closes it, and Answer says No
			// to the box the close brings up.
			OnDialog<CommunicationEdit>(report => Answer("No", report.Close), () => form.HandleAccept());
			string log = AdminTests.Field<BaseListBox>(form, "baseListBox1").GetContents() + form.StatusStripText;
			form.Close();
			Assert.True(log.Contains("GarleRix File - Supplier update completed"), log);
			// Selling price 17 becomes 18.5, and the description and supplier category come from
			// the file.
			Assert.Equal(18.5m, Scalar("SELECT SellingPrice FROM Stock WHERE Oid = @p0", linked));
			Assert.Equal("Wood screw 8g x 40mm zinc (box 200)", Common.GetStringFromSql("SELECT DescriptionLineOne FROM Stock WHERE Oid = @p0", linked));
			Assert.Equal("FAST", Common.GetStringFromSql("SELECT SupplierStockCategory FROM PayableStock WHERE Stock = @p0", linked));
			Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM PayableStock WHERE Stock = @p0", gone));
			// GRX850's standard cost stays at NewStock's 10.
			Assert.Equal(10m, Scalar("SELECT StandardCostPrice FROM Stock WHERE Oid = @p0", high));
			// The run leaves exactly one communication record for the price update.
			Assert.Equal(1m, Scalar("SELECT COUNT(*) FROM Communication WHERE Description = 'TALDAZA Price Update'"));
		}
	
		[Fact]
		public void ASupplierIsAskedForItsPriceFileByEMail()
		{
			// The pickup folder comes from the app settings, made absolute. Files already there
			// are counted, so only new ones are checked.
			string mail = System.IO.Path.GetFullPath(System.Configuration.ConfigurationManager.AppSettings["EmailPickupFolder"]);
			System.IO.Directory.CreateDirectory(mail);
			int before = System.IO.Directory.GetFiles(mail).Length;
			GarleRixRegistrationForm form = new GarleRixRegistrationForm();
			form.Show();
			Assert.False(form.HandleAccept());
			// Without a supplier name, the form refuses with this status text.
			Assert.Equal("Supplier Name Must be entered", form.StatusStripText);
			Type(form, "nameEdit_SupplierName", "Acme Fasteners");
			Type(form, "memoEdit_SupplierPostalAddress", "PO Box 1");
			Type(form, "memoEdit_SupplierActualAddress", "1 Main Street");
			Type(form, "nameEdit_SupplierContactPerson", "Ann Acme");
			Type(form, "generalTextEdit_SupplierContactEmailAddress", "ann@acme.example");
			Type(form, "upperCaseEdit_SupplierPhone", "555 0101");
			// Accepting shows a box, answered OK.
			Answer("OK", () => form.HandleAccept());
			form.Close();
			// Files are ordered by write time and the ones counted before are skipped, leaving
			// this run's files. Three are expected, one of them the data request sent to the
			// supplier's address.
			string[] sent = System.IO.Directory.GetFiles(mail).OrderBy(System.IO.File.GetLastWriteTime).Skip(before).ToArray();
			Assert.Equal(3, sent.Length);
			Assert.Contains(sent, file => System.IO.File.ReadAllText(file).Contains("ann@acme.example") && System.IO.File.ReadAllText(file).Contains("National Price File - Data Request"));
		}
			[Fact]
		public void CategoryListAndPriceFileCategoryLookUpsPick()
		{
			int category = Insert("StockCategory", "Code, Description, Active", "PAINTS", "Paints", true);
			// AdminTests.Pick with "PAINT" must land on PAINTS.
			Assert.Equal(category, AdminTests.Pick(new StockCategoryLookUp(), "PAINT"));
			int list = Insert("StockList", "Code, Description, Active", "ROOFKIT", "Roofing kit", true);
			Assert.Equal(list, AdminTests.Pick(new StockListLookup(), "ROOFKIT"));

			ClientApplicationManager.Instance.LoginGarleRix();
			GarleRixCategoryLookUp lookUp = new GarleRixCategoryLookUp();
			// The look-up sits on a shown form, so it has a screen to open its browse from.
			Form host = new Form();
			host.Controls.Add(lookUp);
			host.Show();
			Type(lookUp, "textEditCode", "TOOL");
			// Leaving with "TOOL" opens the category browse. The row is highlighted and the browse
			// accepted, which sets the look-up.
			lookUp.HandleLeaveWhenTextChanged();
			GarleRixCategoryBrowse browse = Open<GarleRixCategoryBrowse>();
			AdminTests.Highlight(browse, "Code", "TOOL", "dataGridView1");
			Assert.True(Accept(browse));
			// The Oid comes back from SQL as a string, so it is compared with the look-up's value
			// as text.
			Assert.Equal(ClientApplicationManager.Instance.GarleRixFactory.GetCommonService().GetStringFromSql("SELECT Oid FROM GarleRixCategory WHERE Code = 'TOOL'"), lookUp.IntValue.ToString());
			host.Close();
		}

		[Fact]
		public void NonStockReturnsAndAverageCostExceptionsAreReported()
		{
			int branch = NewBranch("RTN");
			int item = NewStock("SPECIAL1");
			// The item is set to no stock control.
			Common.GetDataTableFromSql("UPDATE Stock SET StockControl = @p0 WHERE Oid = @p1; SELECT 1", (int)enumStockControl.NoStockControl, item);
			// A dispatched packing slip in the new branch, with a line of −2 for the item.
			int slip = Insert("PackingSlip", "PackingSlipNo, Branch, Staff, DispatchedDateTime", 9901, branch, ClientApplicationManager.Instance.StaffOid, DateTime.Now);
			Insert("PackingSlipLine", "PackingSlip, Stock, Quantity", slip, item, -2m);
			NonStockReturnsReportEdit returns = new NonStockReturnsReportEdit();
			returns.Show();
			AdminTests.Field<BranchLookUp>(returns, "lkupBranch").IntValue = branch;
			returns.HandleAccept();
			DataRow row = PreviewRows().Rows.Cast<DataRow>().Single();
			Assert.Equal("SPECIAL1", row["StockCode"]);
			Assert.Equal(-2m, Convert.ToDecimal(row["Quantity"]));
			returns.Close();

			int stock = NewStock("AVGDROP");
			// Ten at average cost 6, against NewStock's standard cost of 10.
			Stock.RecordManualAdjustment("Counted", stock, branch, DateTime.Today, 6m, 10m, true, true);
			StockAverageCostExceptionReportEdit costs = new StockAverageCostExceptionReportEdit();
			costs.Show();
			AdminTests.Field<BranchLookUp>(costs, "lkupBranch").IntValue = branch;
			AdminTests.Field<BaseCombo>(costs, "cmbCompareAgainst").SelectedValue = Veldazo.Report.StockAverageCostExceptionReport.enumCompareAgainst.StandardCost;
			costs.HandleAccept();
			// With neither percentage entered, the report refuses with this text.
			Assert.Equal("Must enter either/both a % Drop or Increase", costs.StatusStripText);
			// A 30% drop is asked for. The item's change of (6 − 10) / 10 = −40% goes beyond it,
			// so its row is reported.
			AdminTests.Field<PercentEdit>(costs, "edtDrop").DecimalValue = 30m;
			costs.HandleAccept();
			row = PreviewRows().Rows.Cast<DataRow>().Single();
			Assert.Equal("AVGDROP", row["StockCode"]);
			Assert.Equal(-40m, Convert.ToDecimal(row["PercentChange"]));
			costs.Close();
		}

		[Fact]
		public void TheOtherDatabaseReportOpensFromTheMenuAndListsTheOtherDatabase()
		{
			MainForm main = new MainForm();
			main.Show();
			// The menu must open this screen by its type name.
			Form form = main.OpenScreen("StockInconsistenciesInOtherDatabaseReportEdit");
			Assert.IsType<StockInconsistenciesInOtherDatabaseReportEdit>(form);
			main.Close();
			System.Collections.Specialized.NameValueCollection settings = new System.Collections.Specialized.NameValueCollection();
			settings["SlaveDatabaseConnectionString1"] = "Data Source=branch2;Initial Catalog=veldazo_branch2;";
			// A settings collection with one other-database connection string is passed to the
			// constructor in place of the application's settings.
			StockInconsistenciesInOtherDatabaseReportEdit edit = new StockInconsistenciesInOtherDatabaseReportEdit(settings);
			// The combo lists the database name, taken from the Initial Catalog part of the
			// connection string.
			Assert.Equal("veldazo_branch2", AdminTests.Field<BaseCombo>(edit, "baseCombo1").Items.Cast<object>().Single());
			// The screen was never shown, so it is disposed rather than closed.
			edit.Dispose();
		}

		[Fact]
		public void StockCloseMonthStampsOnlyTheClosedMonthsAverageCost()
		{
			int branch = NewBranch("CLM");
			int stock = NewStock("CLOSE2");
			// Three at cost 7, in a new branch.
			Stock.RecordManualAdjustment("Counted", stock, branch, DateTime.Today, 7m, 3m, true, true);
			DateTime monthEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);
			int stockBranch = (int)Scalar("SELECT Oid FROM StockBranch WHERE Stock = @p0 AND Branch = @p1", stock, branch);
			// A row for next month already exists; the close must stamp only this month's row.
			int nextMonth = Insert("StockBranchMonth", "StockBranch, GLMonthEndDate", stockBranch, monthEnd.AddDays(1).AddMonths(1).AddDays(-1));
			Common.GetDataTableFromSql("UPDATE StockManager SET MonthEndingDate = @p0; SELECT 1", monthEnd);
			MainForm main = new MainForm();
			main.Show();
			StockCloseMonthForm close = (StockCloseMonthForm)main.OpenScreen("StockCloseMonthForm");
			close.HandleAccept();
			main.Close();
			Assert.Equal(7m, Scalar("SELECT MonthEndAverageCost FROM StockBranchMonth WHERE StockBranch = @p0 AND GLMonthEndDate = @p1", stockBranch, monthEnd));
			// The next month's cost must stay empty, read through COALESCE as 0 so that Scalar can
			// convert it.
			Assert.Equal(0m, Scalar("SELECT COALESCE(MonthEndAverageCost, 0) FROM StockBranchMonth WHERE Oid = @p0", nextMonth));
			Assert.Equal(monthEnd.AddDays(1).AddMonths(1).AddDays(-1), Stock.GetStockManagerDR().MonthEndingDate);
		}

		[Fact]
		public void TheLineHelperPricesAnItemForAClientWithItsDiscount()
		{
			int stock = NewStock("HELPER1");
			// NewAccount(10m) gives the customer the 10% discount the helper reports.
			int account = ReceivableTests.NewAccount(10m);
			// The account is moved to the TRADE account type.
			Common.GetDataTableFromSql("UPDATE Account SET AccountType = (SELECT Oid FROM AccountType WHERE Code = 'TRADE') WHERE Oid = @p0; SELECT 1", account);
			StockAndGarleRixLineHelper helper = new StockAndGarleRixLineHelper();
			helper.SetBranch(0);
			helper.SetStock(Stock.GetStockDataSet(false, stock, true, true, false, false, false, false, false, false), 0);
			helper.SetReceivableAccount(account);
			helper.SetQuantity(3m);
			// Price 20 (NewStock's selling price) less 10% gives 18. Three of them make 54, tax
			// 8.10 is 15% of 54, and 62.10 is the total with tax.
			helper.SetReceivablePriceDetails();
			Assert.Equal(20m, helper.ReceivableAccountPrice);
			Assert.Equal(10m, helper.ReceivableAccountDiscountPercent);
			Assert.Equal(18m, helper.ReceivableAccountDiscountedPrice);
			Assert.Equal(54m, helper.ReceivableAccountExcludingTaxAmount);
			Assert.Equal(8.10m, helper.ReceivableAccountTotalTaxAmount);
			Assert.Equal(62.10m, helper.ReceivableAccountIncludingTaxAmount);
			Assert.Equal(stock, helper.StockOid);
		}
	}
}
