/*
 * Exercises the Receivable module's services and screens against the shared test database, reading
 * the database back to check what each job saved. NewAccount and NewStock are also used by the
 * report facts. Together with SaveContract and NewRecord, they save records through the Receivable
 * service, while other rows are written with plain SQL through the common service. Screens are
 * shown and filled through the AdminTests and ScreenDriver helpers, then accepted. Records are
 * made under fresh codes, and facts that change shared settings (month end, security role, other
 * database names) set them back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	/// <summary>
	/// The Receivable module's jobs and the rules they rest on, on the test database.
	/// </summary>
	[Collection("Database")]
	public class ReceivableTests
	{
		/// <summary>
		/// Fetched from the application's factory on every use rather than held.
		/// </summary>
		private static ReceivableService Rs { get { return ClientApplicationManager.Instance.Factory.GetReceivableService(); } }
		private static CommonService Cs { get { return ClientApplicationManager.Instance.Factory.GetCommonService(); } }
		/// <summary>
		/// This class's own counter. The clock suffix in Code still keeps its codes apart from
		/// those the report facts make.
		/// </summary>
		private static int counter;

		private static string Code(string prefix)
		{
			// The prefix, then the counter, then minutes, seconds and milliseconds, such as
			// "RA50409123" for the fifth call.
			return prefix + (++counter) + DateTime.Now.ToString("mmssfff");
		}

		private static int Scalar(string sql, params object[] values)
		{
			// The text goes through decimal first, so values such as "32.4" parse. Convert.ToInt32
			// then rounds to the nearest whole number (to even on a tie), so a balance of 32.4
			// reads as 32 and 1.5 would read as 2.
			return Convert.ToInt32(Convert.ToDecimal(Cs.GetStringFromSql(sql, values)));
		}

		/// <summary>
		/// A new receivable account (and its entity) saved through the service.
		/// </summary>
		internal static int NewAccount(decimal defaultDiscount)
		{
			string code = Code("RA");
			// The entity is inserted first because the account's MainEntity must point at it. Its
			// description, "Customer " plus the code, is how the account's name strings begin.
			Cs.GetDataTableFromSql("INSERT INTO Entity (Code, Description, Active) VALUES (@p0, @p1, 1)", code, "Customer " + code);
			// The service's new-account DataSet already holds one Account row and one
			// ReceivableAccount row, which are filled in and saved together.
			DataSet ds = Rs.GetNewReceivableAccountDataSet();
			AccountDR account = new AccountDR(ds.Tables["Account"].Rows[0]);
			account.Code = code;
			account.Description = "Trade";
			account.Active = true;
			account.Branch = 1;
			account.Company = 1;
			account.MainEntity = Scalar("SELECT Oid FROM Entity WHERE Code = @p0", code);
			// The default discount lives on the ReceivableAccount row, not on the Account row.
			new ReceivableAccountDR(ds.Tables["ReceivableAccount"].Rows[0]).DefaultDiscountPercent = defaultDiscount;
			Rs.SetReceivableAccountDataSet(true, ds);
			// Read after the save from the same row, so this is the Oid the save gave the account.
			return account.Oid;
		}

		internal static int NewStock(decimal sellingPrice, decimal cost)
		{
			string code = Code("ST");
			// FullDescription is "Item " plus the code. SellingPrice and StandardCostPrice set the
			// price and margin that the reports and pricing read.
			Cs.GetDataTableFromSql("INSERT INTO Stock (Code, FullDescription, SellingPrice, StandardCostPrice) VALUES (@p0, @p1, @p2, @p3)", code, "Item " + code, sellingPrice, cost);
			return Scalar("SELECT Oid FROM Stock WHERE Code = @p0", code);
		}

		private static DataSet NewRecord(string table, DBColumnDefinition[] definitions, out DataRow row)
		{
			// The table is named as the service expects, and its columns come from the record
			// type's definitions. The one new row is handed back through row to be filled in
			// before saving.
			DataTable dataTable = new DataTable(table);
			VeldazoDR.AddColumnsToTable(dataTable, definitions);
			row = dataTable.NewRow();
			dataTable.Rows.Add(row);
			DataSet dataSet = new DataSet();
			dataSet.Tables.Add(dataTable);
			return dataSet;
		}

		private static int SaveContract(int account, int group, int stock, decimal price, decimal discount, DateTime expiry)
		{
			DataRow row;
			// Callers pass 0 for an account or group that the contract is not tied to, and
			// DateTime.MinValue for no expiry.
			DataSet ds = NewRecord("ReceivableContract", ReceivableContractDR.DBColumnDefinitions, out row);
			ReceivableContractDR contract = new ReceivableContractDR(row);
			contract.ReceivableAccount = account;
			contract.ReceivableContractGroup = group;
			contract.Stock = stock;
			contract.Price = price;
			contract.DiscountPercent = discount;
			// For example, price 7.5 gives "REF7.5", which the pricing fact reads back as the
			// contract found.
			contract.ContractRef = "REF" + price;
			contract.ExpiryDate = expiry;
			Rs.SetReceivableContractDataSet(ds);
			// Read after the save, from the row the DR wraps.
			return contract.Oid;
		}


		#region Screens

		/// <summary>
		/// The rows of the report preview that opened last.
		/// </summary>
		private static DataTable PreviewRows()
		{
			// Last throws when no preview is open, so a report that opened none fails here rather
			// than later.
			Form preview = Application.OpenForms.Cast<Form>().Last(f => f.Name == "XtraReportPreview");
			DataTable rows = (DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource;
			preview.Close();
			return rows;
		}

		/// <summary>
		/// Runs the action, closing each message box it opens as a user pressing OK would; gives
		/// how many opened.
		/// </summary>
		private static int DismissingMessageBoxes(Action action)
		{
			int count = 0;
			// A Windows Forms timer ticks on the UI thread. The message loop a modal box runs
			// keeps the ticks coming while action is blocked inside it, so each box is closed
			// within about 100 ms.
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				// Any open form whose type name contains "MessageBox" is counted and closed.
				// ToList takes a copy first, because closing forms changes OpenForms.
				foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
				{
					count++;
					form.Close();
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				// Stopped in finally, so a failing action does not leave the timer closing boxes
				// during later facts.
				timer.Stop();
			}
			return count;
		}

		private static DataTable Grid(Control form, string grid)
		{
			// The named grid's DataSource, read as a DataTable.
			return (DataTable)ScreenDriver.Find<DataGridView>(form, grid).DataSource;
		}

		#endregion

		/// <summary>
		/// Types the code into the look-up on a window of its own and leaves it, as a user does.
		/// </summary>
		private static T Hosted<T>(T control) where T : Control
		{
			// The control is placed on a new, shown form. Facts later close it through FindForm(),
			// which needs that parent.
			Form host = new Form();
			host.Controls.Add(control);
			host.Show();
			return control;
		}

		private static string AccountCode(int account)
		{
			return Cs.GetStringFromSql("SELECT Code FROM Account WHERE Oid = @p0", account);
		}

		/// <summary>
		/// Add is refused until an account is chosen. The keywords "QUAY 9" find "9 Quay Street"
		/// even though the words are in another order. The look-up, scoped to the account through
		/// its ReceivableAccountLookUp, picks the address by its code.
		/// </summary>
		[Fact]
		public void DeliveryAddressBrowseAddsFindsEditsAndItsLookUpPicks()
		{
			int account = NewAccount(0m);
			ReceivableAccountDeliveryAddressBrowse browse = new ReceivableAccountDeliveryAddressBrowse();
			browse.Show();
			browse.HandleAdd();
			Assert.Contains("Receivable Account not entered", browse.StatusStripText);
			browse.receivableAccountLookUp1.IntValue = account;
			browse.HandleAdd();
			ReceivableAccountDeliveryAddressEdit edit = ScreenDriver.Opened<ReceivableAccountDeliveryAddressEdit>();
			AdminTests.Enter(edit, "Code", "YARD");
			AdminTests.Enter(edit, "Address", "9 Quay Street");
			Assert.True(AdminTests.Accept(edit));
			Assert.Equal("9 Quay Street", AdminTests.Rows(browse).Rows.Cast<DataRow>().Single()["Address"]);
			browse.upperCaseEdit_Keywords.Text = "QUAY 9";
			browse.HandleSearch();
			AdminTests.Highlight(browse, "Code", "YARD");
			browse.HandleEdit();
			edit = ScreenDriver.Opened<ReceivableAccountDeliveryAddressEdit>();
			AdminTests.Enter(edit, "Address", "11 Quay Street");
			Assert.True(AdminTests.Accept(edit));
			Assert.Equal("11 Quay Street", AdminTests.Rows(browse).Rows[0]["Address"]);
			browse.Close();

			ReceivableAccountDeliveryAddressLookUp lookUp = new ReceivableAccountDeliveryAddressLookUp();
			lookUp.ReceivableAccountLookUp = new ReceivableAccountLookUp();
			lookUp.ReceivableAccountLookUp.IntValue = account;
			Assert.Equal(Scalar("SELECT Oid FROM ReceivableAccountDeliveryAddress WHERE ReceivableAccount = @p0", account), AdminTests.Pick(lookUp, "YARD"));
		}

		/// <summary>
		/// Typing the code and leaving the field resolves it to the account's Oid. The edit opened
		/// from the look-up then saves the description on Account and the discount on
		/// ReceivableAccount.
		/// </summary>
		[Fact]
		public void AnAccountIsPickedByItsLookUpAndChangedInItsEditScreen()
		{
			int account = NewAccount(0m);
			ReceivableAccountLookUp lookUp = Hosted(new ReceivableAccountLookUp());
			AdminTests.Field<TextBox>(lookUp, "textEditCode").Text = AccountCode(account);
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(account, lookUp.IntValue);
			lookUp.HandleEdit();
			ReceivableAccountEdit edit = ScreenDriver.Opened<ReceivableAccountEdit>();
			edit.tabControl1.SelectedTab = AdminTests.Field<TabPage>(edit, "tabPage_General");
			AdminTests.Enter(edit, "Description", "Retail");
			AdminTests.Enter(edit, "DefaultDiscountPercent", 7.5m);
			Assert.True(AdminTests.Accept(edit));
			Assert.Equal("Retail", Cs.GetStringFromSql("SELECT Description FROM Account WHERE Oid = @p0", account));
			Assert.Equal(7.5m, Convert.ToDecimal(Cs.GetStringFromSql("SELECT DefaultDiscountPercent FROM ReceivableAccount WHERE Oid = @p0", account)));
			lookUp.FindForm().Close();
		}

		/// <summary>
		/// Adding from the browse opens the edit with its General tab both selected and visible.
		/// </summary>
		[Fact]
		public void ANewAccountFromTheBrowseShowsItsGeneralFieldsAtOnce()
		{
			ReceivableAccountBrowse browse = new ReceivableAccountBrowse();
			browse.Show();
			browse.HandleAdd();
			ReceivableAccountEdit edit = ScreenDriver.Opened<ReceivableAccountEdit>();
			Assert.Equal("tabPage_General", edit.tabControl1.SelectedTab.Name);
			Assert.True(edit.tabControl1.SelectedTab.Visible);
			browse.Close();
		}

		/// <summary>
		/// The new type is saved, found by code and edited through the browse. Its look-up then
		/// resolves the code to the same Oid that the database holds.
		/// </summary>
		[Fact]
		public void AccountTypeBrowseAddsFindsEditsAndItsLookUpPicks()
		{
			string code = Code("AT");
			ReceivableAccountTypeBrowse browse = new ReceivableAccountTypeBrowse();
			browse.Show();
			browse.HandleAdd();
			ReceivableAccountTypeEdit edit = ScreenDriver.Opened<ReceivableAccountTypeEdit>();
			AdminTests.Enter(edit, "Code", code);
			AdminTests.Enter(edit, "Description", "Wholesale");
			Assert.True(AdminTests.Accept(edit));
			browse.upperCaseEdit_Code.Text = code;
			browse.HandleSearch();
			Assert.Equal("Wholesale", AdminTests.Rows(browse).Rows.Cast<DataRow>().Single()["Description"]);
			AdminTests.Highlight(browse, "Code", code);
			browse.HandleEdit();
			edit = ScreenDriver.Opened<ReceivableAccountTypeEdit>();
			AdminTests.Enter(edit, "Description", "Wholesale trade");
			Assert.True(AdminTests.Accept(edit));
			Assert.Equal("Wholesale trade", AdminTests.Rows(browse).Rows[0]["Description"]);
			browse.Close();
			Assert.Equal(Scalar("SELECT Oid FROM AccountType WHERE Code = @p0", code), AdminTests.Pick(new ReceivableAccountTypeLookUp(), code));
		}

		/// <summary>
		/// A contract is added with account, item, reference and price. After clearing, the
		/// reference from its third character on, together with the account, still finds it.
		/// Switching the account filter to a fresh account finds nothing.
		/// </summary>
		[Fact]
		public void ContractBrowseAddsAContractAndFindsItByReferenceAndAccount()
		{
			int account = NewAccount(0m);
			int stock = NewStock(9m, 4m);
			string reference = Code("CREF");
			ReceivableContractBrowse browse = new ReceivableContractBrowse();
			browse.Show();
			browse.HandleAdd();
			ReceivableContractEdit edit = ScreenDriver.Opened<ReceivableContractEdit>();
			AdminTests.Enter(edit, "ReceivableAccount", account);
			AdminTests.Enter(edit, "Stock", stock);
			AdminTests.Enter(edit, "ContractRef", reference);
			AdminTests.Enter(edit, "Price", 8.25m);
			Assert.True(AdminTests.Accept(edit));
			Assert.Equal(reference, AdminTests.Rows(browse).Rows.Cast<DataRow>().Single()["ContractRef"]);
			browse.HandleClear();
			AdminTests.Field<UpperCaseEdit>(browse, "upperCaseEdit1").Text = reference.Substring(2);
			AdminTests.Field<ReceivableAccountLookUp>(browse, "receivableAccountLookUp1").IntValue = account;
			browse.HandleSearch();
			DataRow row = AdminTests.Rows(browse).Rows.Cast<DataRow>().Single();
			Assert.Equal(AccountCode(account), row["AccountCode"]);
			Assert.Equal(8.25m, Convert.ToDecimal(row["Price"]));
			AdminTests.Field<ReceivableAccountLookUp>(browse, "receivableAccountLookUp1").IntValue = NewAccount(0m);
			browse.HandleSearch();
			Assert.Empty(AdminTests.Rows(browse).Rows);
			browse.Close();
		}

		/// <summary>
		/// The overdue account has its 50 in Month3 and the current one its 40 in MonthThis.
		/// Searching with no selection leaves the grid without rows (null). Over1Overdue lists the
		/// first account but not the second, and editing opens the account on its communication
		/// tab.
		/// </summary>
		[Fact]
		public void OverdueManagementListsAccountsOverdueAndOpensTheirCommunications()
		{
			int overdue = NewAccount(0m);
			int current = NewAccount(0m);
			string buckets = "UPDATE Account SET Balance = @p0, MonthThis = @p1, Month1 = 0, Month2 = 0, Month3 = @p2, Month4 = 0, Month5 = 0, Month6 = 0, Unallocated = 0, CreditLimit = 0 WHERE Oid = @p3";
			Cs.GetDataTableFromSql(buckets, 50m, 0m, 50m, overdue);
			Cs.GetDataTableFromSql(buckets, 40m, 40m, 0m, current);
			ReceivableOverdueManagementBrowse browse = new ReceivableOverdueManagementBrowse();
			browse.Show();
			browse.HandleSearch();
			Assert.Null(AdminTests.Rows(browse));
			AdminTests.Field<BaseCombo>(browse, "baseCombo_OverdueSelection").SelectedValue = enumAccountOverdueSelection.Over1Overdue;
			browse.HandleSearch();
			DataRow[] rows = AdminTests.Rows(browse).Rows.Cast<DataRow>().ToArray();
			Assert.Contains(rows, r => (int)r["Oid"] == overdue);
			Assert.DoesNotContain(rows, r => (int)r["Oid"] == current);
			AdminTests.Highlight(browse, "Oid", overdue);
			browse.HandleEdit();
			ReceivableAccountEdit edit = ScreenDriver.Opened<ReceivableAccountEdit>();
			Assert.Same(edit.tabPage_Communication, edit.tabControl1.SelectedTab);
			Assert.True(AdminTests.Accept(edit));
			browse.Close();
		}

		/// <summary>
		/// The codes are code + "A" and code + "B". Typing just code is not unique, so leaving the
		/// field opens the browse with both rows; picking B sets the look-up to B's Oid.
		/// </summary>
		[Fact]
		public void SalesPromotionLookUpOpensItsBrowseWhenTheCodeIsNotUniqueAndPicksFromIt()
		{
			string code = Code("PRM");
			foreach (string suffix in new[] { "A", "B" })
			{
				Cs.GetDataTableFromSql("INSERT INTO SalesPromotion (Code, Description, Active) VALUES (@p0, @p1, 1)", code + suffix, "Promotion " + suffix);
			}
			SalesPromotionLookUp lookUp = Hosted(new SalesPromotionLookUp());
			AdminTests.Field<TextBox>(lookUp, "textEditCode").Text = code;
			lookUp.HandleLeaveWhenTextChanged();
			SalesPromotionBrowse browse = ScreenDriver.Opened<SalesPromotionBrowse>();
			Assert.Equal(2, AdminTests.Rows(browse).Rows.Count);
			AdminTests.Highlight(browse, "Code", code + "B");
			Assert.True(AdminTests.Accept(browse));
			Assert.Equal(Scalar("SELECT Oid FROM SalesPromotion WHERE Code = @p0", code + "B"), lookUp.IntValue);
			lookUp.FindForm().Close();
		}

		/// <summary>
		/// Both screens are opened by name through MainForm. NextDate is the earlier of today and
		/// the Receivable month end. Accept is refused until an account is given. The create form
		/// then raises one invoice for the reference and counts RemainingPayments down from 6 to 5.
		/// </summary>
		[Fact]
		public void ARecurringInvoiceAddedFromItsBrowseNeedsAnAccountAndIsInvoiced()
		{
			MainForm main = new MainForm();
			main.Show();
			ReceivableRecurringInvoiceBrowse browse = (ReceivableRecurringInvoiceBrowse)main.OpenScreen("ReceivableRecurringInvoiceBrowse");
			browse.HandleAdd();
			ReceivableRecurringInvoiceEdit edit = ScreenDriver.Opened<ReceivableRecurringInvoiceEdit>();
			string reference = Code("SUB");
			DateTime monthEnd = Rs.GetReceivableManagerDR().MonthEndingDate;
			AdminTests.Enter(edit, "Reference", reference);
			AdminTests.Enter(edit, "Description", "Subscription");
			AdminTests.Enter(edit, "Quantity", 1m);
			AdminTests.Enter(edit, "Price", 12m);
			AdminTests.Enter(edit, "NextDate", DateTime.Today < monthEnd ? DateTime.Today : monthEnd);
			AdminTests.Enter(edit, "RemainingPayments", 6);
			Assert.False(AdminTests.Accept(edit));
			Assert.Contains("Receivable Account not entered", edit.StatusStripText);
			AdminTests.Enter(edit, "ReceivableAccount", NewAccount(0m));
			Assert.True(AdminTests.Accept(edit));
			AdminTests.Highlight(browse, "Reference", reference);
			browse.HandleEdit();
			Assert.Equal(6, new ReceivableRecurringInvoiceDR(ScreenDriver.Opened<ReceivableRecurringInvoiceEdit>().DataSet.Tables[0].Rows[0]).RemainingPayments);

			ReceivableRecurringInvoiceCreateForm form = (ReceivableRecurringInvoiceCreateForm)main.OpenScreen("ReceivableRecurringInvoiceCreateForm");
			form.HandleAccept();
			main.Close();
			Assert.Equal(5, Scalar("SELECT RemainingPayments FROM ReceivableRecurringInvoice WHERE Reference = @p0", reference));
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM ReceivableInvoice I JOIN ReceivableRecurringInvoice R ON R.Oid = I.ReceivableRecurringInvoice WHERE R.Reference = @p0", reference));
		}

		/// <summary>
		/// A statement closing on the month end makes the account appear in the list. Creating a
		/// statement with no address is refused; with one, the address is saved as a contact point
		/// and set as StatementContactPoint. The set-invoice button copies the highlighted contact
		/// point to InvoiceContactPoint.
		/// </summary>
		[Fact]
		public void StatementDeliveryManagementListsAccountsStatedAndItsEditSetsTheirEmails()
		{
			int account = NewAccount(0m);
			Cs.GetDataTableFromSql("INSERT INTO AccountStatement (Account, StatementNo, ClosingDate) VALUES (@p0, 1, @p1)", account, Rs.GetReceivableManagerDR().MonthEndingDate);
			ReceivableStatementInvoiceDeliveryManagementForm form = new ReceivableStatementInvoiceDeliveryManagementForm();
			form.Show();
			form.HandleSearch();
			AdminTests.Highlight(form, "Code", AccountCode(account));
			form.HandleEdit();
			ReceivableStatementInvoiceDeliveryEdit edit = ScreenDriver.Opened<ReceivableStatementInvoiceDeliveryEdit>();
			AdminTests.Field<Button>(edit, "button_CreateStatement").PerformClick();
			Assert.Contains("Email address not entered", edit.StatusStripText);
			AdminTests.Field<GeneralTextEdit>(edit, "generalTextEdit_Statement").Text = "accounts@example.com";
			AdminTests.Field<Button>(edit, "button_CreateStatement").PerformClick();
			int email = Scalar("SELECT StatementContactPoint FROM Account WHERE Oid = @p0", account);
			Assert.Equal("accounts@example.com", Cs.GetStringFromSql("SELECT DeliveryAddress FROM ContactPoint WHERE Oid = @p0", email));
			AdminTests.Highlight(edit, "OID", email, "dataGridViewBase_ContactPoints");
			AdminTests.Field<Button>(edit, "button_SetInvoice").PerformClick();
			Assert.Equal(email, Scalar("SELECT InvoiceContactPoint FROM ReceivableAccount WHERE Oid = @p0", account));
			edit.Close();
			form.Close();
		}

		/// <summary>
		/// Accept is refused until the client code is entered. With the code and a price, Accept
		/// still returns false, but it saves both a ReceivableStock code and a ReceivableContract
		/// price. It then clears the stock and keeps the account, ready for the next item.
		/// </summary>
		[Fact]
		public void StockCodeQuickEditSavesTheClientCodeAndContractPriceAndNeedsEachValue()
		{
			int account = NewAccount(0m);
			int stock = NewStock(10m, 5m);
			ReceivableStockCodeQuickEdit edit = new ReceivableStockCodeQuickEdit();
			edit.Show();
			AdminTests.Field<ReceivableAccountLookUp>(edit, "receivableAccountLookUp1").IntValue = account;
			AdminTests.Field<StockLookUp>(edit, "stockLookUp1").IntValue = stock;
			Assert.False(AdminTests.Accept(edit));
			Assert.Contains("Receivable Supplier Code must be entered", edit.StatusStripText);
			AdminTests.Field<UpperCaseEdit>(edit, "upperCaseEdit1").Text = "THEIR-42";
			AdminTests.Field<PriceEdit>(edit, "priceEdit1").DecimalValue = 9.5m;
			Assert.False(AdminTests.Accept(edit));
			Assert.Equal(0, AdminTests.Field<StockLookUp>(edit, "stockLookUp1").IntValue);
			Assert.Equal(account, AdminTests.Field<ReceivableAccountLookUp>(edit, "receivableAccountLookUp1").IntValue);
			Assert.Equal("THEIR-42", Cs.GetStringFromSql("SELECT ClientCode FROM ReceivableStock WHERE ReceivableAccount = @p0 AND Stock = @p1", account, stock));
			Assert.Equal(9.5m, Convert.ToDecimal(Cs.GetStringFromSql("SELECT Price FROM ReceivableContract WHERE ReceivableAccount = @p0 AND Stock = @p1", account, stock)));
			edit.Close();
		}

		/// <summary>
		/// The edit writes into the row it is passed and hands that same row to AcceptHandler.
		/// </summary>
		[Fact]
		public void ReceivableStockEditChangesTheRowItIsGivenAndNamesItsAccount()
		{
			int account = NewAccount(0m);
			DataRow row;
			DataSet ds = NewRecord("ReceivableStock", ReceivableStockDR.DBColumnDefinitions, out row);
			// ReceivableAccountString is added as a column because the edit fills it with the
			// entity description followed by the account description, such as "Customer RA5…
			// Trade".
			ds.Tables[0].Columns.Add("ReceivableAccountString", typeof(string));
			new ReceivableStockDR(row).Stock = NewStock(3m, 1m);
			ReceivableStockEdit edit = new ReceivableStockEdit();
			edit.DataRowPassed = row;
			DataRow accepted = null;
			edit.AcceptHandler = delegate (object o) { accepted = (DataRow)o; };
			edit.Show();
			AdminTests.Enter(edit, "ReceivableAccount", account);
			AdminTests.Enter(edit, "ClientCode", "C-77");
			Assert.True(AdminTests.Accept(edit));
			Assert.Same(row, accepted);
			Assert.Equal("C-77", row["ClientCode"]);
			Assert.Equal("Customer " + AccountCode(account) + " Trade", row["ReceivableAccountString"]);
			// The edit saves nothing itself; the filled row is written through the service here.
			Rs.SetReceivableStockDataSet(ds);
			Assert.Equal("C-77", Cs.GetStringFromSql("SELECT ClientCode FROM ReceivableStock WHERE ReceivableAccount = @p0", account));
		}

		/// <summary>
		/// The buyer bought 3 of the item for 60, which is 20 a unit. The other account's contract
		/// price is 16, so 3 × 16 = 48, and the change is (48 − 60) / 60 = −20%.
		/// </summary>
		[Fact]
		public void ComparePricingPricesOneAccountsPurchasesAtAnotherAccountsPrices()
		{
			int buyer = NewAccount(0m);
			int other = NewAccount(0m);
			int stock = NewStock(20m, 10m);
			SaveContract(other, 0, stock, 16m, 0m, DateTime.MinValue);
			Cs.GetDataTableFromSql("INSERT INTO AccountTransaction (Account, TransactionDate, OurReference) VALUES (@p0, @p1, @p2)", buyer, DateTime.Today.AddDays(-10), Code("CMP"));
			int transaction = Scalar("SELECT MAX(Oid) FROM AccountTransaction WHERE Account = @p0", buyer);
			Cs.GetDataTableFromSql("INSERT INTO ReceivableInvoice (AccountTransaction, ReceivableAccount, ExcludingTaxAmount) VALUES (@p0, @p1, 60)", transaction, buyer);
			Cs.GetDataTableFromSql("INSERT INTO ReceivableInvoiceLine (ReceivableInvoice, Stock, Quantity, ExcludingTaxAmount) SELECT Oid, @p1, 3, 60 FROM ReceivableInvoice WHERE AccountTransaction = @p0", transaction, stock);
			CompareReceivableAccountPricingForm form = new CompareReceivableAccountPricingForm();
			form.Show();
			AdminTests.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp1").IntValue = buyer;
			// The first Accept is refused because the second account is missing. The second Accept
			// starts a load that finishes later, so it returns false and the loop below waits.
			Assert.False(AdminTests.Accept(form));
			Assert.Contains("Receivable Account not entered", form.StatusStripText);
			AdminTests.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp2").IntValue = other;
			Assert.False(AdminTests.Accept(form));
			// Waits at most 100 × 100 ms for loadCcompleted, pumping messages between checks.
			for (int wait = 0; wait < 100 && !AdminTests.Field<bool>(form, "loadCcompleted"); wait++)
			{
				System.Threading.Thread.Sleep(100);
				Application.DoEvents();
			}
			DataRow line = AdminTests.Rows(form).Rows.Cast<DataRow>().Single();
			Assert.Equal(60m, Convert.ToDecimal(line["Amount"]));
			Assert.Equal(48m, Convert.ToDecimal(line["OtherAccountAmount"]));
			Assert.Equal(-20m, Convert.ToDecimal(line["PercentChange"]));
			string file = System.IO.Path.GetTempFileName();
			AdminTests.Field<PathFilenameEdit>(form, "pathFilenameEdit_ExportPathAndFileName").Text = file;
			// button1 writes the grid to the chosen file, which must then contain the stock code.
			AdminTests.Field<System.Windows.Forms.Button>(form, "button1").PerformClick();
			Assert.Contains(Cs.GetStringFromSql("SELECT Code FROM Stock WHERE Oid = @p0", stock), System.IO.File.ReadAllText(file));
			// a part quantity bought is priced as it is, not cut to whole units
			Cs.GetDataTableFromSql("UPDATE ReceivableInvoiceLine SET Quantity = 2.5 WHERE Stock = @p0", stock);
			Assert.False(AdminTests.Accept(form));
			for (int wait = 0; wait < 100 && !AdminTests.Field<bool>(form, "loadCcompleted"); wait++)
			{
				System.Threading.Thread.Sleep(100);
				Application.DoEvents();
			}
			line = AdminTests.Rows(form).Rows.Cast<DataRow>().Single();
			// With 2.5 units, 2.5 × 20 = 50 and 2.5 × 16 = 40.
			Assert.Equal(50m, Convert.ToDecimal(line["Amount"]));
			Assert.Equal(40m, Convert.ToDecimal(line["OtherAccountAmount"]));
			form.Close();
		}

		/// <summary>
		/// Accepting ties the user to the account through UserXAccount and gives it security role
		/// 1008.
		/// </summary>
		[Fact]
		public void AWebUserIsGivenAccessToAnAccountAndShownWhenTheAccountIsChosenAgain()
		{
			int account = NewAccount(0m);
			string user = Code("WU");
			ReceivableAccountResetWebUserAccessForm form = new ReceivableAccountResetWebUserAccessForm();
			form.Show();
			ReceivableAccountLookUp lookUp = AdminTests.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp1");
			lookUp.IntValue = account;
			AdminTests.Field<UpperCaseEdit>(form, "upperCaseEdit_WebUserCode").Text = user;
			AdminTests.Field<PasswordEdit>(form, "passwordEdit_WebUserPassword").Text = "s3cret";
			AdminTests.Field<SwitchEdit>(form, "switchEdit_AllowAccountAccess").Checked = true;
			AdminTests.Field<SwitchEdit>(form, "switchEdit_Active").Checked = true;
			Assert.True(AdminTests.Accept(form));
			int userOid = Scalar("SELECT Oid FROM [User] WHERE Code = @p0", user);
			Assert.Equal(account, Scalar("SELECT Account FROM UserXAccount WHERE [User] = @p0", userOid));
			Assert.Equal(1, Scalar("SELECT COUNT(*) FROM UserXSecurityRole WHERE [User] = @p0 AND SecurityRole = 1008", userOid));

			form = new ReceivableAccountResetWebUserAccessForm();
			form.Show();
			lookUp = AdminTests.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp1");
			lookUp.IntValue = account;
			// Setting IntValue does not run the private Leave handler, so it is invoked by
			// reflection. This loads the account's existing user, showing its code, password and
			// role.
			typeof(ReceivableAccountResetWebUserAccessForm).GetMethod("receivableAccountLookUp1_Leave", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(form, new object[] { lookUp, EventArgs.Empty });
			DataRow shown = AdminTests.Rows(form).Rows.Cast<DataRow>().Single();
			Assert.Equal("s3cret", shown["Password"]);
			Assert.Equal("TDACCTS", shown["SecurityRole"]);
			Assert.Equal(user, AdminTests.Field<UpperCaseEdit>(form, "upperCaseEdit_WebUserCode").Text);
			// accepted again without retyping the password, the user can still log on with it
			Assert.True(AdminTests.Accept(form));
			Assert.Equal("s3cret", HelperString.Decrypt(Cs.GetStringFromSql("SELECT [Password] FROM [User] WHERE Oid = @p0", userOid)));
		}

		[Fact]
		public void SmallBalancesAreWrittenOffToTheLedgerAccountChosen()
		{
			int small = NewAccount(0m);
			int large = NewAccount(0m);
			foreach (int account in new[] { small, large })
			{
				// Both accounts get account type 1001, then a transaction that leaves a balance of
				// 1.5 on one and 3 on the other.
				Cs.GetDataTableFromSql("UPDATE Account SET AccountType = 1001 WHERE Oid = @p0", account);
				ClientApplicationManager.Instance.Factory.GetAccountService().CreateSimpleAccountTransaction(account, 1001, "INV" + account, "", "Goods",
					DateTime.Today, DateTime.MinValue, 0, 1, 0, account == small ? 1.5m : 3m, 0, 0, 0, 0);
			}
			ReceivableWriteOffSmallBalancesForm form = new ReceivableWriteOffSmallBalancesForm();
			form.Show();
			AdminTests.Field<MoneyEdit>(form, "moneyEdit1").DecimalValue = 20m;
			// A limit of 20 is refused with the message shown. A limit of 2 passes that check but
			// then needs a ledger account. With ledger 6000, the run reports completion in the
			// list box even though Accept returns false: 1.5 is within the limit of 2 and goes to
			// 0, while 3 stays.
			Assert.False(AdminTests.Accept(form));
			Assert.Contains("Amount must be greater than -10", form.StatusStripText);
			AdminTests.Field<MoneyEdit>(form, "moneyEdit1").DecimalValue = 2m;
			Assert.False(AdminTests.Accept(form));
			Assert.Contains("General ledger account must be entered", form.StatusStripText);
			AdminTests.Field<GeneralLedgerAccountLookUp>(form, "generalLedgerAccountLookUp1").IntValue = Scalar("SELECT Oid FROM GeneralLedgerAccount WHERE Code = '6000'");
			Assert.False(AdminTests.Accept(form));
			Assert.Contains("Receivable Account Write Off Complete", AdminTests.Field<BaseListBox>(form, "baseListBox1").GetContents());
			Assert.Equal(0, Scalar("SELECT Balance FROM Account WHERE Oid = @p0", small));
			Assert.Equal(3, Scalar("SELECT Balance FROM Account WHERE Oid = @p0", large));
			form.Close();
		}

		[Fact]
		public void ASalesQuoteOfAnotherDatabaseIsImportedForAnAccount()
		{
			System.Data.Common.DbConnectionStringBuilder connection = new System.Data.Common.DbConnectionStringBuilder();
			connection.ConnectionString = ClientApplicationManager.Instance.Factory.ConnectionString;
			// OtherDatabaseNames is pointed at the test database itself, so the combo's first
			// entry imports from this same data. The old value is written back at the end.
			string others = Cs.GetStringFromSql("SELECT OtherDatabaseNames FROM DatabaseManager");
			Cs.GetDataTableFromSql("UPDATE DatabaseManager SET OtherDatabaseNames = @p0", connection["Database"]);
			int account = NewAccount(0m);
			int tax = Scalar("SELECT MIN(Oid) FROM V7Tax");
			Cs.GetDataTableFromSql("UPDATE ReceivableAccount SET TradeTax = @p0 WHERE Oid = @p1", tax, account);
			int stock = NewStock(30m, 12m);
			string code = Code("OQ");
			Cs.GetDataTableFromSql("INSERT INTO SalesQuote (Code, ClientNotes) VALUES (@p0, 'Deck job')", code);
			Cs.GetDataTableFromSql("INSERT INTO SalesQuoteLine (SalesQuote, SortOrder, LineType, Stock, Quantity, Price) SELECT Oid, 1, 0, @p1, 4, 30 FROM SalesQuote WHERE Code = @p0", code, stock);

			ReceivableImportOtherDatabaseSalesQuoteForm form = new ReceivableImportOtherDatabaseSalesQuoteForm();
			form.Show();
			BaseCombo databases = AdminTests.Field<BaseCombo>(form, "baseCombo1");
			databases.SelectedIndex = 0;
			AdminTests.Field<UpperCaseEdit>(form, "upperCaseEdit1").Text = code;
			// Without an account, one message box appears. With an account, none appears, and the
			// quote edit opens filled from the source quote, its line taking the account's
			// TradeTax. Saving adds a second quote beside the source, which the count finds by
			// account or code.
			Assert.Equal(1, DismissingMessageBoxes(() => AdminTests.Accept(form)));
			AdminTests.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp1").IntValue = account;
			Assert.Equal(0, DismissingMessageBoxes(() => AdminTests.Accept(form)));
			SalesQuoteEdit quote = ScreenDriver.Opened<SalesQuoteEdit>();
			Assert.Equal(account, new SalesQuoteDR(quote.DataSet).ReceivableAccount);
			Assert.Equal("Deck job", new SalesQuoteDR(quote.DataSet).ClientNotes);
			DataRow line = quote.DataSet.Tables["SalesQuoteLine"].Rows.Cast<DataRow>().Single();
			Assert.Equal(stock, new SalesQuoteLineDR(line).Stock);
			Assert.Equal(4m, new SalesQuoteLineDR(line).Quantity);
			Assert.Equal(tax, new SalesQuoteLineDR(line).Tax);
			Assert.True(AdminTests.Accept(quote));
			Assert.Equal(2, Scalar("SELECT COUNT(*) FROM SalesQuote WHERE ReceivableAccount = @p0 OR Code = @p1", account, code));
			form.Close();
			Cs.GetDataTableFromSql("UPDATE DatabaseManager SET OtherDatabaseNames = @p0", others);
		}

		/// <summary>
		/// Of the two contracts for the item, one is tied to an account and one to neither, and the
		/// special-price switch keeps the latter. Then, of two accounts with balance 10, the one
		/// with PaymentTerms 4 shows as OnInvoice and is selected, while the one with 0 is not.
		/// </summary>
		[Fact]
		public void BrowseFiltersNarrowToSpecialPricesAndPaymentTerms()
		{
			int stock = NewStock(5m, 2m);
			SaveContract(NewAccount(0m), 0, stock, 4m, 0m, DateTime.MinValue);
			int special = SaveContract(0, 0, stock, 4.5m, 0m, DateTime.MinValue);
			ReceivableContractBrowse contracts = new ReceivableContractBrowse();
			contracts.Show();
			AdminTests.Field<StockLookUp>(contracts, "stockLookUp1").IntValue = stock;
			contracts.HandleSearch();
			Assert.Equal(2, AdminTests.Rows(contracts).Rows.Count);
			AdminTests.Field<SwitchEdit>(contracts, "switchEdit_StockSpecialPrice").Checked = true;
			contracts.HandleSearch();
			Assert.Equal(special, (int)AdminTests.Rows(contracts).Rows.Cast<DataRow>().Single()["Oid"]);
			contracts.Close();

			int onInvoice = NewAccount(0m);
			int sevenDays = NewAccount(0m);
			Cs.GetDataTableFromSql("UPDATE Account SET Balance = 10, Month2 = 0, Month3 = 0, Month4 = 0, Month5 = 0, Month6 = 0, Unallocated = 0 WHERE Oid IN (@p0, @p1)", onInvoice, sevenDays);
			Cs.GetDataTableFromSql("UPDATE ReceivableAccount SET PaymentTerms = CASE WHEN Oid = @p0 THEN 4 ELSE 0 END WHERE Oid IN (@p0, @p1)", onInvoice, sevenDays);
			ReceivableOverdueManagementBrowse overdue = new ReceivableOverdueManagementBrowse();
			overdue.Show();
			AdminTests.Field<BaseCombo>(overdue, "baseCombo_PaymentTermsSelection").SelectedValue = enumReceivableAccountPaymentTermsSelection.OnInvoice;
			overdue.HandleSearch();
			DataRow[] rows = AdminTests.Rows(overdue).Rows.Cast<DataRow>().ToArray();
			Assert.Contains(rows, r => (int)r["Oid"] == onInvoice && (string)r["PaymentTermsString"] == "OnInvoice");
			Assert.DoesNotContain(rows, r => (int)r["Oid"] == sevenDays);
			overdue.Close();
		}

		/// <summary>
		/// A web user code already given to the first account is refused for a second account.
		/// </summary>
		[Fact]
		public void AWebUserOfAnotherAccountAndANonEmailContactPointAreRefused()
		{
			int first = NewAccount(0m);
			string user = Code("WU");
			Rs.ReceivableAccountResetWebUserAccess(first, user, HelperSecurity.Encrypt("x"), false, true, "", 0, 0, "");
			ReceivableAccountResetWebUserAccessForm form = new ReceivableAccountResetWebUserAccessForm();
			form.Show();
			AdminTests.Field<ReceivableAccountLookUp>(form, "receivableAccountLookUp1").IntValue = NewAccount(0m);
			AdminTests.Field<UpperCaseEdit>(form, "upperCaseEdit_WebUserCode").Text = user;
			Assert.False(AdminTests.Accept(form));
			Assert.Contains("belongs to another account", form.StatusStripText);
			form.Close();

			int account = NewAccount(0m);
			// The contact point is of type 2. Trying to set it for statements is refused, and
			// StatementContactPoint stays null, which COALESCE reads as 0.
			Cs.GetDataTableFromSql("INSERT INTO ContactPoint (Type, Description, DeliveryAddress, Entity, Active) SELECT 2, 'Office', '555 0100', MainEntity, 1 FROM Account WHERE Oid = @p0", account);
			ReceivableStatementInvoiceDeliveryEdit edit = new ReceivableStatementInvoiceDeliveryEdit();
			edit.Show();
			edit.LoadDetails(account);
			AdminTests.Field<Button>(edit, "button_SetStatement").PerformClick();
			Assert.Contains("Check the highlighted contact point is an email", edit.StatusStripText);
			Assert.Equal(0, Scalar("SELECT COALESCE(StatementContactPoint, 0) FROM Account WHERE Oid = @p0", account));
			edit.Close();
		}

		/// <summary>
		/// With no contracts, the price is the stock's selling price of 10 and the discount is the
		/// account's default of 5. A group contract of 8 less 2% takes over once the group is set
		/// as the account's third contract group.
		/// </summary>
		[Fact]
		public void PricingTakesTheAccountsContractBeforeItsGroupsAndTheDefaultDiscountLast()
		{
			int account = NewAccount(5m);
			int stock = NewStock(10m, 6m);
			decimal price, discount;
			string reference, supplierReference;
			Rs.ReceivableAccountFindDiscountRateAndPrice(account, DateTime.Today, stock, 1, out price, out discount, out reference, out supplierReference);
			Assert.Equal(10m, price);
			Assert.Equal(5m, discount);

			DataRow groupRow;
			DataSet group = NewRecord("ReceivableContractGroup", ReceivableContractGroupDR.DBColumnDefinitions, out groupRow);
			new ReceivableContractGroupDR(groupRow).Code = Code("G");
			Rs.SetReceivableContractGroupDataSet(group);
			int groupOid = new ReceivableContractGroupDR(groupRow).Oid;
			SaveContract(0, groupOid, stock, 8m, 2m, DateTime.MinValue);
			DataSet accountSet = Rs.GetReceivableAccountDataSet(false, account, false, false);
			new ReceivableAccountDR(accountSet).ThirdReceivableContractGroup = groupOid;
			Rs.SetReceivableAccountContractGroups(accountSet);
			Rs.ReceivableAccountFindDiscountRateAndPrice(account, DateTime.Today, stock, 1, out price, out discount, out reference, out supplierReference);
			Assert.Equal(8m, price);
			Assert.Equal(2m, discount);

			// An account contract that expired yesterday is ignored, so the group's 8 still
			// applies. One expiring today does apply: 7.5, with reference REF7.5.
			SaveContract(account, 0, stock, 7m, 0m, DateTime.Today.AddDays(-1));
			Rs.ReceivableAccountFindDiscountRateAndPrice(account, DateTime.Today, stock, 1, out price, out discount, out reference, out supplierReference);
			Assert.Equal(8m, price);
			SaveContract(account, 0, stock, 7.5m, 1m, DateTime.Today);
			Rs.ReceivableAccountFindDiscountRateAndPrice(account, DateTime.Today, stock, 1, out price, out discount, out reference, out supplierReference);
			Assert.Equal(7.5m, price);
			Assert.Equal("REF7.5", reference.Substring(0, 6));
		}

		/// <summary>
		/// A monthly charge of 2 × 50 = 100 with two payments left. The end-of-day run raises both
		/// invoices, a month apart, for a balance of 200 and a last sale of 100 on the second.
		/// RemainingPayments then reaches 0, and NextDate moves one month further on.
		/// </summary>
		[Fact]
		public void ARecurringInvoiceFallingDueIsInvoicedAndCountsDown()
		{
			int account = NewAccount(0m);
			DataRow row;
			DataSet ds = NewRecord("ReceivableRecurringInvoice", ReceivableRecurringInvoiceDR.DBColumnDefinitions, out row);
			ReceivableRecurringInvoiceDR recurring = new ReceivableRecurringInvoiceDR(row);
			recurring.ReceivableAccount = account;
			recurring.Reference = Code("RENT");
			recurring.Description = "Rent";
			recurring.Quantity = 2;
			recurring.Price = 50;
			recurring.Frequency = enumFrequency.Monthly;
			recurring.NextDate = new DateTime(2026, 10, 31);
			recurring.RemainingPayments = 2;
			Rs.SetReceivableRecurringInvoiceDataSet(ds);

			Rs.RunEndOfDayReceivable(null);
			Assert.Equal(2, Scalar("SELECT COUNT(*) FROM ReceivableInvoice WHERE ReceivableRecurringInvoice = @p0", recurring.Oid));
			Assert.Equal(200, Scalar("SELECT Balance FROM Account WHERE Oid = @p0", account));
			DataRow lastSale = Cs.GetDataTableFromSql("SELECT LastPrimaryInitiatorTransactionDate, LastPrimaryInitiatorTransactionAmount FROM Account WHERE Oid = @p0", account).Rows[0];
			// Date and amount are joined so one assertion shows both. DateTime's default text
			// follows the current culture on both sides of the comparison.
			Assert.Equal(new DateTime(2026, 11, 30) + " 100", Convert.ToDateTime(lastSale[0]) + " " + Convert.ToDecimal(lastSale[1]).ToString("0"));
			DataRow after = Cs.GetDataTableFromSql("SELECT * FROM ReceivableRecurringInvoice WHERE Oid = @p0", recurring.Oid).Rows[0];
			Assert.Equal(0, Convert.ToInt32(after["RemainingPayments"]));
			Assert.Equal(new DateTime(2026, 12, 31), Convert.ToDateTime(after["NextDate"]));
			// With no payments left, a further invoice is refused. The balance is then written off
			// to 0, and a second write-off throws.
			Exception refused = Assert.Throws<Exception>(() => Rs.ReceivableInvoiceCreateSundryInvoiceFromRecurringInvoice(recurring.Oid));
			Assert.Contains("no payments remaining", refused.Message);

			Rs.ReceivableAccountWriteOffSmallBalance(account, 0);
			Assert.Equal(0, Scalar("SELECT Balance FROM Account WHERE Oid = @p0", account));
			Assert.Throws<Exception>(() => Rs.ReceivableAccountWriteOffSmallBalance(account, 0));
		}

		/// <summary>
		/// Each service save throws for the missing value: a delivery address without an account, a
		/// contract without a stock item, and a discount group without a code.
		/// </summary>
		[Fact]
		public void RecordsMissingARequiredValueAreRefused()
		{
			DataRow row;
			DataSet address = NewRecord("ReceivableAccountDeliveryAddress", ReceivableAccountDeliveryAddressDR.DBColumnDefinitions, out row);
			new ReceivableAccountDeliveryAddressDR(row).Code = "SITE";
			Assert.Contains("Receivable Account not entered", Assert.Throws<Exception>(() => Rs.SetReceivableAccountDeliveryAddressDataSet(address)).Message);

			DataSet contract = NewRecord("ReceivableContract", ReceivableContractDR.DBColumnDefinitions, out row);
			new ReceivableContractDR(row).ReceivableAccount = NewAccount(0m);
			Assert.Contains("needs a stock item", Assert.Throws<Exception>(() => Rs.SetReceivableContractDataSet(contract)).Message);

			DataSet discountGroup = DiscountGroupDR.ConstructDataSet();
			Assert.Contains("Code not entered", Assert.Throws<Exception>(() => Rs.SetDiscountGroupDataSet(false, discountGroup)).Message);
		}

		[Fact]
		public void AJobIsRefusedToAUserWithoutItsRole()
		{
			// While CloseMonthSecurityRole is 9999 the job throws. The finally block restores it
			// to 1005.
			Cs.GetDataTableFromSql("UPDATE ReceivableManager SET CloseMonthSecurityRole = 9999");
			try
			{
				Assert.Throws<Exception>(() => Rs.InactivateDormantAccounts());
			}
			finally
			{
				Cs.GetDataTableFromSql("UPDATE ReceivableManager SET CloseMonthSecurityRole = 1005");
			}
			// An account opened three years ago with no sales is made inactive. The count is
			// checked with ≥ 1 because other dormant accounts may exist too.
			int dormant = NewAccount(0m);
			Cs.GetDataTableFromSql("UPDATE Account SET OpenedDate = @p0 WHERE Oid = @p1", DateTime.Today.AddYears(-3), dormant);
			Assert.True(Rs.InactivateDormantAccounts() >= 1);
			Assert.Equal(0, Scalar("SELECT CASE WHEN Active = 1 THEN 1 ELSE 0 END FROM Account WHERE Oid = @p0", dormant));
		}

		/// <summary>
		/// Export from one account, then import into another, copies the item, the price of 15 and
		/// the expiry.
		/// </summary>
		[Fact]
		public void ContractsExportedToCsvLoadIntoAnotherAccount()
		{
			int from = NewAccount(0m);
			int to = NewAccount(0m);
			int stock = NewStock(20m, 10m);
			SaveContract(from, 0, stock, 15m, 3m, new DateTime(2027, 6, 30));
			string file = System.IO.Path.GetTempFileName();
			Rs.ReceivableContractExportAsCsv(from, 0, null, file);
			Rs.ReceivableContractImportFromCsv(file, true, to, 0, false, null);
			DataRow loaded = Cs.GetDataTableFromSql("SELECT * FROM ReceivableContract WHERE ReceivableAccount = @p0", to).Rows[0];
			Assert.Equal(stock, Convert.ToInt32(loaded["Stock"]));
			Assert.Equal(15m, Convert.ToDecimal(loaded["Price"]));
			Assert.Equal(new DateTime(2027, 6, 30), Convert.ToDateTime(loaded["ExpiryDate"]));

			// A CSV naming an unknown stock code fails with "not found".
			System.IO.File.WriteAllText(file, "StockCode,Price\r\nNOSUCHITEM,1\r\n");
			Assert.Contains("not found", Assert.Throws<Exception>(() => Rs.ReceivableContractImportFromCsv(file, true, to, 0, false, null)).Message);
		}

		/// <summary>
		/// The promotion is added and accepted through its edit, then found by code in the browse.
		/// A look-up with no host form resolves the code to the promotion's Oid.
		/// </summary>
		[Fact]
		public void SalesPromotionsAreAddedFoundAndLookedUp()
		{
			string code = Code("PROMO");
			SalesPromotionBrowse browse = new SalesPromotionBrowse();
			browse.Show();
			browse.HandleAdd();
			SalesPromotionEdit edit = ScreenDriver.Opened<SalesPromotionEdit>();
			ScreenDriver.Enter(edit, "upperCaseEdit_Code", code);
			ScreenDriver.Enter(edit, "generalTextEdit_Description", "Spring sale");
			Assert.True(edit.HandleAccept());
			browse.upperCaseEdit_Code.Text = code;
			browse.HandleSearch();
			Assert.Equal("Spring sale", Grid(browse, "dataGridViewBase1").Rows.Cast<DataRow>().Single()["Description"]);
			browse.Close();

			SalesPromotionLookUp lookUp = new SalesPromotionLookUp();
			ScreenDriver.Enter(lookUp, "textEditCode", code);
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(Scalar("SELECT Oid FROM SalesPromotion WHERE Code = @p0", code), lookUp.IntValue);
		}

		/// <summary>
		/// Accept is refused while the row has no ReceivableAccount. Once the account is set
		/// directly on the edit's row, the same edit saves the address.
		/// </summary>
		[Fact]
		public void ADeliveryAddressIsSavedOnlyForAnAccount()
		{
			DataRow row;
			DataSet ds = NewRecord("ReceivableAccountDeliveryAddress", ReceivableAccountDeliveryAddressDR.DBColumnDefinitions, out row);
			new ReceivableAccountDeliveryAddressDR(row).Active = true;
			ReceivableAccountDeliveryAddressEdit edit = new ReceivableAccountDeliveryAddressEdit();
			edit.DataSet = ds;
			edit.Show();
			ScreenDriver.Enter(edit, "upperCaseEdit_Code", "WAREHOUSE");
			ScreenDriver.Enter(edit, "memoEdit1", "2 Dock Road");
			Assert.False(edit.HandleAccept());
			Assert.Contains("Receivable Account not entered", edit.StatusStripText);
			new ReceivableAccountDeliveryAddressDR(row).ReceivableAccount = NewAccount(0m);
			Assert.True(edit.HandleAccept());
			Assert.Equal("2 Dock Road", Cs.GetStringFromSql("SELECT Address FROM ReceivableAccountDeliveryAddress WHERE Oid = @p0", new ReceivableAccountDeliveryAddressDR(row).Oid));
			edit.Close();
		}

		/// <summary>
		/// The lease is due mid-November with 5 payments left. The create form invoices it once,
		/// counting 5 down to 4. The customer analysis for November then shows its 30 as
		/// MonthSales.
		/// </summary>
		[Fact]
		public void DueRecurringInvoicesAreCreatedAndShowInTheCustomerReport()
		{
			int account = NewAccount(0m);
			DataRow row;
			DataSet ds = NewRecord("ReceivableRecurringInvoice", ReceivableRecurringInvoiceDR.DBColumnDefinitions, out row);
			ReceivableRecurringInvoiceDR recurring = new ReceivableRecurringInvoiceDR(row);
			recurring.ReceivableAccount = account;
			recurring.Reference = Code("LEASE");
			recurring.Description = "Lease";
			recurring.Quantity = 1;
			recurring.Price = 30;
			recurring.Frequency = enumFrequency.Monthly;
			recurring.NextDate = new DateTime(2026, 11, 15);
			recurring.RemainingPayments = 5;
			Rs.SetReceivableRecurringInvoiceDataSet(ds);

			ReceivableRecurringInvoiceCreateForm form = new ReceivableRecurringInvoiceCreateForm();
			form.Show();
			form.HandleAccept();
			form.Close();
			Assert.Equal(4, Scalar("SELECT RemainingPayments FROM ReceivableRecurringInvoice WHERE Oid = @p0", recurring.Oid));

			InvoiceAnalysisByCustomerReportEdit report = new InvoiceAnalysisByCustomerReportEdit();
			report.Show();
			ScreenDriver.Find<DateMonthEndEdit>(report, "dateMonthEndForCurrentMonth").DateTimeValue = new DateTime(2026, 11, 30);
			report.HandleAccept();
			report.Close();
			DataRow line = PreviewRows().Rows.Cast<DataRow>().Single(r => Convert.ToString(r["AccountCode"]) == Cs.GetStringFromSql("SELECT Code FROM Account WHERE Oid = @p0", account));
			Assert.Equal(30m, Convert.ToDecimal(line["MonthSales"]));
		}

		[Fact]
		public void TheMonthClosesOnlyAfterItsStatementsAndMovesToTheNextMonthEnd()
		{
			// The real month end is kept here and restored in finally.
			DateTime monthEnd = Rs.GetReceivableManagerDR().MonthEndingDate;
			DateTime closing = new DateTime(2020, 1, 31);
			try
			{
				Cs.GetDataTableFromSql("UPDATE ReceivableManager SET MonthEndingDate = @p0", closing);
				ReceivableCloseMonthForm form = new ReceivableCloseMonthForm();
				form.Show();
				// No statement closes on the January month end, so closing shows one message and
				// leaves the date where it was.
				Assert.Equal(1, DismissingMessageBoxes(() => form.HandleAccept()));
				Assert.Equal(closing, Rs.GetReceivableManagerDR().MonthEndingDate);
				form.Close();

				int account = NewAccount(0m);
				Cs.GetDataTableFromSql("INSERT INTO AccountStatement (Account, StatementNo, ClosingDate) VALUES (@p0, 1, @p1)", account, closing);
				Cs.GetDataTableFromSql("UPDATE Account SET AccountType = (SELECT Oid FROM AccountType WHERE Code = 'TRADE') WHERE Oid = @p0", account);
				string reference = Code("GST");
				// A taxed sale of 115, 15 of it tax, dated on the month end. Together with the
				// statement closing on that date, this lets the next close proceed.
				ClientApplicationManager.Instance.Factory.GetAccountService().CreateSimpleAccountTransaction(account, Scalar("SELECT Oid FROM AccountTransactionType WHERE Code = 'RINV'"),
					reference, "", "Taxed sale", closing, closing, Scalar("SELECT Oid FROM GeneralLedgerAccount WHERE Code = '4000'"), 0, 0, 115m, Scalar("SELECT Oid FROM V7Tax WHERE Code = 'GST'"), 15m, 0m, 0m);
				form = new ReceivableCloseMonthForm();
				form.Show();
				Assert.Equal(0, DismissingMessageBoxes(() => form.HandleAccept()));
				form.Close();
				// the sale posts to the ledger without its tax, and the tax to the tax's account
				string posted = "SELECT SUM(L.Amount) FROM GeneralLedgerJournalLine L JOIN GeneralLedgerAccount A ON A.Oid = L.GeneralLedgerAccount WHERE L.Reference = @p0 AND A.Code = @p1";
				Assert.Equal(-100m, Convert.ToDecimal(Cs.GetStringFromSql(posted, reference, "4000")));
				Assert.Equal(-15m, Convert.ToDecimal(Cs.GetStringFromSql(posted, reference, "2100")));
				// The month end moves on to the end of February, the 29th in that leap year.
				Assert.Equal(new DateTime(2020, 2, 29), Rs.GetReceivableManagerDR().MonthEndingDate);
			}
			finally
			{
				Cs.GetDataTableFromSql("UPDATE ReceivableManager SET MonthEndingDate = @p0", monthEnd);
			}
		}

		/// <summary>
		/// A single line of 3 at 12 less 10% = 32.4, packed in full. button1 is pressed twice, yet
		/// only one invoice is created. PackingSlipNos is the order code followed by slip number 1.
		/// The balance of 32.4 reads as 32 through Scalar, and the order becomes FullyInvoiced.
		/// </summary>
		[Fact]
		public void PackedSalesOrdersAreInvoicedOnceAtTheirContractPrices()
		{
			int account = NewAccount(0m);
			int stock = NewStock(12m, 5m);
			string code = Code("SO");
			Cs.GetDataTableFromSql("INSERT INTO SalesOrder (Code, ReceivableAccount, Branch, Status, PackingSlipStatus, MarginStatus, InvoiceCreateTime, ClientOrderNo) VALUES (@p0, @p1, 1, 1, 2, 0, 3, 'PO77')", code, account);
			int order = Scalar("SELECT Oid FROM SalesOrder WHERE Code = @p0", code);
			Cs.GetDataTableFromSql("INSERT INTO SalesOrderLine (SalesOrder, Stock, Quantity, Price, DiscountPercent, CostPriceMarginReport, NotYetSuppliedQuantity) VALUES (@p0, @p1, 3, 12, 10, 5, 0)", order, stock);
			Cs.GetDataTableFromSql("INSERT INTO PackingSlip (SalesOrder, PackingSlipNo, Branch) VALUES (@p0, 1, 1)", order);
			Cs.GetDataTableFromSql("INSERT INTO PackingSlipLine (PackingSlip, SalesOrderLine, Stock, Quantity) SELECT PackingSlip.Oid, SalesOrderLine.Oid, @p1, 3 FROM PackingSlip, SalesOrderLine WHERE PackingSlip.SalesOrder = @p0 AND SalesOrderLine.SalesOrder = @p0", order, stock);

			ReceivableInvoiceCreateForm form = new ReceivableInvoiceCreateForm();
			form.Show();
			ScreenDriver.Find<Button>(form, "button1").PerformClick();
			ScreenDriver.Find<Button>(form, "button1").PerformClick();
			form.Close();
			DataTable invoices = Cs.GetDataTableFromSql("SELECT * FROM ReceivableInvoice WHERE SalesOrder = @p0", order);
			Assert.Equal(1, invoices.Rows.Count);
			Assert.Equal(32.4m, Convert.ToDecimal(invoices.Rows[0]["ExcludingTaxAmount"]));
			Assert.Equal(code + "-1", invoices.Rows[0]["PackingSlipNos"]);
			Assert.Equal(32, Scalar("SELECT Balance FROM Account WHERE Oid = @p0", account));
			Assert.Equal((int)enumSalesOrderInvoiceStatus.FullyInvoiced, Scalar("SELECT InvoiceStatus FROM SalesOrder WHERE Oid = @p0", order));
		}

		/// <summary>
		/// An empty code is refused, and a named group is saved, listed and resolved by its
		/// look-up. An entity group with the same code then holds the account's main entity, and
		/// syncing the two sets that contract group on the account.
		/// </summary>
		[Fact]
		public void ContractGroupsAreAddedFoundLookedUpAndSynchronisedWithAnEntityGroup()
		{
			string code = Code("CG");
			ReceivableContractGroupBrowse browse = new ReceivableContractGroupBrowse();
			browse.Show();
			browse.HandleAdd();
			ReceivableContractGroupEdit edit = ScreenDriver.Opened<ReceivableContractGroupEdit>();
			ScreenDriver.Enter(edit, "upperCaseEdit_Code", "");
			Assert.False(edit.HandleAccept());
			Assert.Contains("Code not entered", edit.StatusStripText);
			ScreenDriver.Enter(edit, "upperCaseEdit_Code", code);
			ScreenDriver.Enter(edit, "nameEdit_Description", "Builders");
			Assert.True(edit.HandleAccept());
			browse.HandleSearch();
			Assert.Contains(Grid(browse, "dataGridViewBase1").Rows.Cast<DataRow>(), r => Convert.ToString(r["Code"]) == code);
			browse.Close();
			int group = Scalar("SELECT Oid FROM ReceivableContractGroup WHERE Code = @p0", code);
			ReceivableContractGroupLookUp lookUp = new ReceivableContractGroupLookUp();
			ScreenDriver.Enter(lookUp, "textEditCode", code);
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(group, lookUp.IntValue);

			int account = NewAccount(0m);
			Cs.GetDataTableFromSql("INSERT INTO EntityGroup (Code, Description, Active) VALUES (@p0, 'Builders', 1)", code);
			int entityGroup = Scalar("SELECT Oid FROM EntityGroup WHERE Code = @p0", code);
			Cs.GetDataTableFromSql("INSERT INTO EntityGroupEntityGroups_EntityEntities (EntityGroups, Entities) SELECT @p0, MainEntity FROM Account WHERE Oid = @p1", entityGroup, account);
			ReceivableEntityGroupSyncForm sync = new ReceivableEntityGroupSyncForm();
			sync.Show();
			ScreenDriver.Find<ReceivableContractGroupLookUp>(sync, "receivableContractGroupLookUp1").IntValue = group;
			ScreenDriver.Find<EntityGroupLookup>(sync, "entityGroupLookup1").IntValue = entityGroup;
			Assert.Equal(0, DismissingMessageBoxes(() => sync.HandleAccept()));
			sync.Close();
			Assert.Equal(group, Scalar("SELECT ReceivableContractGroup FROM ReceivableAccount WHERE Oid = @p0", account));
		}

		/// <summary>
		/// The account is given account type 1001 and a statement date on the month end, with a
		/// sale of 45 three days earlier. Creating statements shows no message and closes its
		/// statement at 45. The account appears in the contract-group report, and the company
		/// summary's balance is at least that 45.
		/// </summary>
		[Fact]
		public void StatementsAndAccountReportsShowTheAccountsEntered()
		{
			ReceivableManagerDR manager = Rs.GetReceivableManagerDR();
			int account = NewAccount(0m);
			string code = Cs.GetStringFromSql("SELECT Code FROM Account WHERE Oid = @p0", account);
			Cs.GetDataTableFromSql("UPDATE Account SET AccountType = 1001, StatementNextDate = @p0 WHERE Oid = @p1", manager.MonthEndingDate, account);
			Rs.ReceivableAccountResetWebUserAccess(account, Code("WEB"), "x", false, true, "", 0, 0, "");
			ClientApplicationManager.Instance.Factory.GetAccountService().CreateSimpleAccountTransaction(account, 1001, "INV1", "", "Goods",
				manager.MonthEndingDate.AddDays(-3), DateTime.MinValue, 0, 1, 0, 45m, 0, 0, 0, 0);
			ReceivableStatementCreateForm statements = new ReceivableStatementCreateForm();
			statements.Show();
			Assert.Equal(0, DismissingMessageBoxes(() => statements.HandleAccept()));
			statements.Close();
			Assert.Equal(45, Scalar("SELECT ClosingBalance FROM AccountStatement WHERE Account = @p0", account));

			ReceivableAccountContractGroupReportEdit groups = new ReceivableAccountContractGroupReportEdit();
			groups.Show();
			groups.HandleAccept();
			groups.Close();
			Assert.Contains(PreviewRows().Rows.Cast<DataRow>(), r => Convert.ToString(r["AccountCode"]) == code);

			ReceivableCompanyPerformanceSummaryReportEdit performance = new ReceivableCompanyPerformanceSummaryReportEdit();
			performance.Show();
			performance.HandleAccept();
			performance.Close();
			Assert.True(Convert.ToDecimal(PreviewRows().Rows[0]["Balance"]) >= 45m);
		}

		/// <summary>
		/// After being added, found and looked up, a second group is consolidated into the first.
		/// The contract that used it moves to the kept group, and the merged group's row is
		/// deleted.
		/// </summary>
		[Fact]
		public void DiscountGroupsAreAddedFoundLookedUpAndConsolidated()
		{
			string code = Code("DG");
			DiscountGroupBrowse browse = new DiscountGroupBrowse();
			browse.Show();
			browse.HandleAdd();
			DiscountGroupEdit edit = ScreenDriver.Opened<DiscountGroupEdit>();
			ScreenDriver.Enter(edit, "upperCaseEdit_Code", code);
			ScreenDriver.Enter(edit, "nameEdit_Description", "Fasteners");
			Assert.True(edit.HandleAccept());
			browse.upperCaseEdit_Code.Text = code;
			browse.HandleSearch();
			Assert.Equal("Fasteners", Grid(browse, "dataGridViewBase1").Rows.Cast<DataRow>().Single()["Description"]);
			browse.Close();
			int kept = Scalar("SELECT Oid FROM DiscountGroup WHERE Code = @p0", code);
			DiscountGroupLookUp lookUp = new DiscountGroupLookUp();
			ScreenDriver.Enter(lookUp, "textEditCode", code);
			lookUp.HandleLeaveWhenTextChanged();
			Assert.Equal(kept, lookUp.IntValue);

			DataSet other = DiscountGroupDR.ConstructDataSet();
			new DiscountGroupDR(other).Code = code + "X";
			Rs.SetDiscountGroupDataSet(false, other);
			int merged = new DiscountGroupDR(other).Oid;
			int account = NewAccount(0m);
			Cs.GetDataTableFromSql("INSERT INTO ReceivableContract (ReceivableAccount, DiscountGroup, DiscountPercent) VALUES (@p0, @p1, 5)", account, merged);
			DiscountGroupConsolidateForm consolidate = new DiscountGroupConsolidateForm();
			consolidate.Show();
			ScreenDriver.Find<DiscountGroupLookUp>(consolidate, "discountGroupLookUp_delete").IntValue = merged;
			ScreenDriver.Find<DiscountGroupLookUp>(consolidate, "discountGroupLookUp_Consolidate").IntValue = kept;
			Assert.Equal(0, DismissingMessageBoxes(() => consolidate.HandleAccept()));
			consolidate.Close();
			Assert.Equal(kept, Scalar("SELECT DiscountGroup FROM ReceivableContract WHERE ReceivableAccount = @p0", account));
			Assert.Equal(0, Scalar("SELECT COUNT(*) FROM DiscountGroup WHERE Oid = @p0", merged));
		}
	}
}
