/*
 * Drives the fixed asset screens as a user would, then checks what they wrote to the database,
 * using the Enter, Accept, Scalar, Pick and Rows helpers from AdminTests. Asset types go through
 * the type browse and edit in AddType. Assets are saved directly through the service in AddAsset.
 * SetLedgerAccounts points the settings row, and the ledger's open month, at known accounts before
 * any test that posts to the ledger. Tests that need a date take it from the settings row's month
 * end at run time, so they hold whatever month earlier tests moved it to.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.AdminTests;

namespace Veldazo.Tests
{
	/// <summary>
	/// The fixed asset module's jobs through its screens: asset types, opening assets from a file,
	/// the month's depreciation.
	/// </summary>
	[Collection("Database")]
	public class FixedAssetTests
	{
		/// <summary>
		/// Asked of the factory on every read, never held; tests use it both to read the settings
		/// row and to save data sets directly, without a screen.
		/// </summary>
		private static FixedAssetService Service { get { return ClientApplicationManager.Instance.Factory.GetFixedAssetService(); } }

		/// <summary>
		/// A type through the type browse and edit, as a user adds it.
		/// </summary>
		private static int AddType(string code, enumDepreciationMethod method, decimal rate)
		{
			FixedAssetTypeBrowse browse = new FixedAssetTypeBrowse();
			browse.Show();
			browse.HandleAdd();
			// HandleAdd opens the edit itself, so the test takes the instance it opened instead of
			// creating one.
			FixedAssetTypeEdit edit = ScreenDriver.Opened<FixedAssetTypeEdit>();
			Enter(edit, "Code", code);
			Enter(edit, "Description", code + " assets");
			Enter(edit, "DepreciationMethod", method);
			Enter(edit, "DepreciationRate", rate);
			Assert.True(Accept(edit));
			// The type is searched for again by its code, and Single fails if the code matches
			// more than one row, so every test uses a type code of its own.
			browse.upperCaseEdit_Code.Text = code;
			browse.HandleSearch();
			// The grid shows the method as its enum name, for example "StraightLine" for
			// enumDepreciationMethod.StraightLine.
			Assert.Equal(method.ToString(), Rows(browse).Rows.Cast<DataRow>().Single()["DepreciationMethodString"]);
			browse.Close();
			// The Oid is read back from the table by code so callers can set it on their assets.
			return Convert.ToInt32(Scalar("SELECT Oid FROM FixedAssetType WHERE Code = @p0", code));
		}

		[Fact]
		public void TypeBrowseAddsFindsAndItsLookUpPicksAndTheEditRefusesAMissingCode()
		{
			int oid = AddType("PLANT", enumDepreciationMethod.DiminishingValue, 20m);
			// A rate of 20 comes back as the text "20.0000", the column's four decimal places.
			Assert.Equal("20.0000", Scalar("SELECT DepreciationRate FROM FixedAssetType WHERE Oid = @p0", oid));
			Assert.Equal(oid, Pick(new FixedAssetTypeLookUp(), "PLANT"));
			FixedAssetTypeBrowse browse = new FixedAssetTypeBrowse();
			browse.Show();
			browse.HandleAdd();
			FixedAssetTypeEdit edit = ScreenDriver.Opened<FixedAssetTypeEdit>();
			// With the code emptied, Accept returns false, the edit stays open, and the reason
			// appears in its status strip.
			Enter(edit, "Code", "");
			Assert.False(Accept(edit));
			Assert.Equal("A Code must be entered", edit.StatusStripText);
			edit.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			edit.Close();
			browse.Close();
		}

		[Fact]
		public void OpeningAssetsLoadFromTheFileAndABadLineLoadsNothing()
		{
			AddType("COMP", enumDepreciationMethod.StraightLine, 25m);
			// A fresh Guid in the name keeps runs from sharing a file; format "N" writes its 32
			// digits without hyphens.
			string file = Path.Combine(Path.GetTempPath(), "veldazo-open-assets-" + Guid.NewGuid().ToString("N") + ".csv");
			// The header is followed by two lines: C100 is valid, while C101 names the type
			// NOSUCH, which no test adds.
			File.WriteAllText(file, "BranchCode,AssetCode,Description,PurchaseDate,CostPrice,DepreciationProvision,AssetTypeCode\r\n"
				+ "HO,C100,Laptop,2026-01-15,2400.00,500.00,COMP\r\nHO,C101,Server,2025-06-01,9000,3000,NOSUCH\r\n");
			FixedAssetOpenAssetImportCsv form = new FixedAssetOpenAssetImportCsv();
			form.Show();
			Field<Control>(form, "pathFilenameEdit1").Text = file;
			Assert.False(Accept(form));
			// Because C101 fails, nothing from the file is written, not even the valid C100.
			Assert.Equal("", Scalar("SELECT Code FROM FixedAsset WHERE Code = 'C100'"));
			// The same open form is used again, with the file rewritten to hold only the good
			// line.
			File.WriteAllText(file, "BranchCode,AssetCode,Description,PurchaseDate,CostPrice,DepreciationProvision,AssetTypeCode\r\nHO,C100,Laptop,2026-01-15,2400.00,500.00,COMP\r\n");
			Assert.False(Accept(form));
			// Net book value traced: cost 2400.00 less provision 500.00 gives 1900.0000.
			Assert.Equal("1900.0000", Scalar("SELECT PurchasePrice - DepreciationProvision FROM FixedAsset WHERE Code = 'C100'"));
			Assert.Equal("True", Scalar("SELECT PostedToGeneralLedger FROM FixedAssetTransaction JOIN FixedAsset ON FixedAsset.Oid = FixedAssetTransaction.FixedAsset WHERE FixedAsset.Code = 'C100'"));
			form.Close();
			File.Delete(file);
		}

		[Fact]
		public void DepreciationPostsEachActiveAssetOnceAMonth()
		{
			// Straight line at 12 a year on 30000 is 30000 × 12 / 100 / 12 = 300 a month, the
			// provision checked below.
			int type = AddType("VEHICLE", enumDepreciationMethod.StraightLine, 12m);
			DataSet dataSet = FixedAssetDR.ConstructDataSet();
			FixedAssetDR asset = new FixedAssetDR(dataSet);
			asset.Code = "V1";
			asset.Description = "Van";
			asset.FixedAssetType = type;
			asset.Branch = 1;
			asset.FixedAssetStatus = enumFixedAssetStatus.Active;
			// Bought ten days before the open month end, so the purchase falls inside the month
			// being depreciated.
			asset.PurchaseDate = Service.GetFixedAssetManagerDR().MonthEndDate.AddDays(-10);
			asset.PurchasePrice = 30000m;
			// asset.Oid is read after this save, for the transaction count below.
			Service.SetFixedAssetDataSet(dataSet);
			FixedAssetPostDepreciationForm form = new FixedAssetPostDepreciationForm();
			form.Show();
			Assert.False(Accept(form));
			// Accepting a second time must not depreciate again, so the provision stays 300 and
			// there is exactly one depreciation transaction.
			Assert.False(Accept(form));
			Assert.Equal("300.0000", Scalar("SELECT DepreciationProvision FROM FixedAsset WHERE Code = 'V1'"));
			Assert.Equal("1", Scalar("SELECT COUNT(*) FROM FixedAssetTransaction WHERE FixedAsset = @p0 AND TransactionType = @p1", asset.Oid, (int)enumFixedAssetTransactionType.Depreciation));
			form.Close();
		}

		[Theory]
		[InlineData(enumDepreciationMethod.StraightLine, 12, 1000, 0, 10)]
		[InlineData(enumDepreciationMethod.DiminishingValue, 12, 1000, 500, 5)]
		[InlineData(enumDepreciationMethod.e1_Monthly, 10, 1000, 0, 100)]
		[InlineData(enumDepreciationMethod.e1_Monthly, 10, 1000, 950, 50)]
		public void AMonthsDepreciationFollowsTheMethodAndStopsAtTheBookValue(enumDepreciationMethod method, decimal rate, decimal cost, decimal provision, decimal expected)
		{
			Assert.Equal(expected, FixedAssetService.CalculateMonthlyDepreciation(method, rate, cost, provision));
		}

		[Fact]
		public void ADateOutsideTheOpenMonthIsRefused()
		{
			FixedAssetManagerDR manager = Service.GetFixedAssetManagerDR();
			// A date three days before the month end is inside the open month and must not throw.
			manager.CheckTransactionDateIsValid(manager.MonthEndDate.AddDays(-3));
			// Assert.Throws<Exception> needs exactly the Exception type, not a subclass, both for
			// a month earlier and for one day past the month end.
			Assert.Throws<Exception>(() => manager.CheckTransactionDateIsValid(manager.MonthEndDate.AddMonths(-1)));
			Assert.Throws<Exception>(() => manager.CheckTransactionDateIsValid(manager.MonthEndDate.AddDays(1)));
		}

		/// <summary>
		/// The settings row's ledger accounts, set as the manager screen would.
		/// </summary>
		private static void SetLedgerAccounts()
		{
			// The settings data set is read, changed through a row wrapper and written back whole.
			DataSet dataSet = Service.GetFixedAssetManagerDataSet();
			FixedAssetManagerDR manager = new FixedAssetManagerDR(dataSet);
			// Each ledger account's Oid is looked up by its code; the contra and capital profit
			// accounts are both 3000.
			Func<string, int> account = code => Convert.ToInt32(Scalar("SELECT Oid FROM GeneralLedgerAccount WHERE Code = @p0", code));
			manager.BalanceSheetGeneralLedgerAccount = account("1000");
			manager.DepreciationProvisionGeneralLedgerAccount = account("2100");
			manager.ContraGeneralLedgerAccount = account("3000");
			manager.DepreciationExpenseGeneralLedgerAccount = account("6000");
			manager.LossOrGainOnSaleGeneralLedgerAccount = account("4000");
			manager.CapitalProfitOnSaleGeneralLedgerAccount = account("3000");
			Service.SetFixedAssetManagerDataSet(dataSet);
			// The ledger is open from the fixed assets' month on, whatever month other tests closed it to.
			GeneralLedgerService ledger = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService();
			DataSet ledgerSet = ledger.GetGeneralLedgerManagerDataSet();
			new GeneralLedgerManagerDR(ledgerSet.Tables[0].Rows[0]).CurrentMonthEndDate = manager.MonthEndDate;
			ledger.SetGeneralLedgerManagerDataSet(ledgerSet);
		}

		/// <summary>
		/// Saves an active asset on branch 1 directly through the service; callers pass
		/// DateTime.MinValue to leave the purchase date unset.
		/// </summary>
		private static int AddAsset(string code, int type, decimal price, DateTime purchased)
		{
			DataSet dataSet = FixedAssetDR.ConstructDataSet();
			FixedAssetDR asset = new FixedAssetDR(dataSet);
			asset.Code = code;
			asset.Description = code + " asset";
			asset.FixedAssetType = type;
			asset.Branch = 1;
			asset.FixedAssetStatus = enumFixedAssetStatus.Active;
			asset.PurchaseDate = purchased;
			asset.PurchasePrice = price;
			Service.SetFixedAssetDataSet(dataSet);
			return asset.Oid;
		}

		[Fact]
		public void AssetBrowseAddsFindsAndEditsAnAssetAndTheEditRefusesOneWithoutAType()
		{
			int type = AddType("OFFICE", enumDepreciationMethod.StraightLine, 10m);
			// The edit proposes the next code from the settings row: a last asset number of 41
			// gives "A42".
			int last = new FixedAssetManagerDR(Service.GetFixedAssetManagerDataSet()).LastAssetNumber;
			FixedAssetBrowse browse = new FixedAssetBrowse();
			browse.Show();
			browse.HandleAdd();
			FixedAssetEdit edit = ScreenDriver.Opened<FixedAssetEdit>();
			Assert.Equal("A" + (last + 1), Field<Control>(edit, "upperCaseEdit_Code").Text);
			Enter(edit, "Description", "Office desk");
			Enter(edit, "Branch", 1);
			Enter(edit, "PurchasePrice", 800m);
			// Without a type the save is refused with the message below, and the edit stays open
			// so the type can be entered.
			Assert.False(Accept(edit));
			Assert.Equal("A Fixed Asset Type must be entered", edit.StatusStripText);
			Enter(edit, "FixedAssetType", type);
			Assert.True(Accept(edit), edit.StatusStripText);
			Assert.Equal("Office desk", Rows(browse).Rows.Cast<DataRow>().Single(r => Equals(r["Code"], "A" + (last + 1)))["Description"]);

			// The keyword search on "DESK" must find only this asset, and its row carries the
			// type's code.
			browse.upperCaseEdit_Keywords.Text = "DESK";
			browse.HandleSearch();
			Assert.Equal("OFFICE", Rows(browse).Rows.Cast<DataRow>().Single()["FixedAssetTypeCode"]);
			browse.HandleEdit();
			edit = ScreenDriver.Opened<FixedAssetEdit>();
			Enter(edit, "Description", "Office desk (oak)");
			Assert.True(Accept(edit), edit.StatusStripText);
			// After the second edit, the browse's first row shows the new description without a
			// fresh search.
			Assert.Equal("Office desk (oak)", Rows(browse).Rows[0]["Description"]);
			browse.Close();
		}

		[Fact]
		public void APurchaseDateTypedInTheAssetsEditIsSavedAndShownAgain()
		{
			DateTime purchase = Service.GetFixedAssetManagerDR().MonthEndDate.AddDays(-3);
			// MinValue leaves the purchase date empty, so the date read back later can only come
			// from what is typed.
			int asset = AddAsset("DATE1", AddType("DATES", enumDepreciationMethod.StraightLine, 10m), 500m, DateTime.MinValue);
			FixedAssetEdit edit = new FixedAssetEdit();
			edit.DataSet = Service.GetFixedAssetDataSet(asset);
			edit.Show();
			DateEdit purchased = Field<DateEdit>(edit, "dateEdit_PurchaseDate");
			// The date is only typed while the field has focus and is never left, so the key save
			// must pick up the text still in the field.
			purchased.Focus();
			purchased.Text = purchase.ToString("dd/MM/yyyy");
			// F10 pressed in the date field
			Message key = new Message();
			// ProcessCmdKey is protected on BaseForm, so it is invoked by reflection with an empty
			// Message and F10.
			typeof(BaseForm).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit, new object[] { key, Keys.F10 });
			// A disposed edit means the save went through and the form closed; the status text
			// explains a failure.
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			edit = new FixedAssetEdit();
			edit.DataSet = Service.GetFixedAssetDataSet(asset);
			edit.Show();
			// The edit is reopened from the database to show the date was stored, not only kept on
			// the control.
			Assert.Equal(purchase.Date, Field<DateEdit>(edit, "dateEdit_PurchaseDate").Value);
			edit.Close();
		}

		[Fact]
		public void ManagerEditSavesTheLastAssetNumberAndLedgerAccounts()
		{
			FixedAssetManagerEdit edit = new FixedAssetManagerEdit();
			edit.Show();
			Enter(edit, "LastAssetNumber", 500);
			Enter(edit, "DepreciationExpenseGeneralLedgerAccount", Convert.ToInt32(Scalar("SELECT Oid FROM GeneralLedgerAccount WHERE Code = '6000'")));
			Assert.True(Accept(edit), edit.StatusStripText);
			FixedAssetManagerDR manager = Service.GetFixedAssetManagerDR();
			Assert.Equal(500, manager.LastAssetNumber);
			Assert.Equal("6000", Scalar("SELECT Code FROM GeneralLedgerAccount WHERE Oid = @p0", manager.DepreciationExpenseGeneralLedgerAccount));
		}

		[Fact]
		public void PostingPutsEachTransactionInTheLedgerOnce()
		{
			// The ledger accounts and the ledger's open month are set first, because posting
			// writes journal lines to those accounts.
			SetLedgerAccounts();
			int type = AddType("TOOLS", enumDepreciationMethod.StraightLine, 24m);
			// Bought on the month end itself, the last day inside the open month.
			int asset = AddAsset("T1", type, 600m, Service.GetFixedAssetManagerDR().MonthEndDate);
			FixedAssetPostTransactionForm form = new FixedAssetPostTransactionForm();
			form.Show();
			Assert.False(Accept(form));
			// The 600 purchase is debited to balance sheet account 1000, and all of T1's lines
			// together sum to 0.
			Assert.Equal("600.0000", Scalar("SELECT SUM(L.Amount) FROM GeneralLedgerJournalLine L JOIN GeneralLedgerAccount A ON A.Oid = L.GeneralLedgerAccount WHERE A.Code = '1000' AND L.Reference = 'T1'"));
			Assert.Equal("0.0000", Scalar("SELECT SUM(Amount) FROM GeneralLedgerJournalLine WHERE Reference = 'T1'"));
			Assert.Equal("0", Scalar("SELECT COUNT(*) FROM FixedAssetTransaction WHERE FixedAsset = @p0 AND PostedToGeneralLedger = 0", asset));
			Assert.False(Accept(form));
			// The second run finds nothing unposted, so T1 still has just the two lines from the
			// first.
			Assert.Equal("2", Scalar("SELECT COUNT(*) FROM GeneralLedgerJournalLine WHERE Reference = 'T1'"));
			form.Close();
		}

		[Fact]
		public void CloseMonthDepreciatesPostsAndMovesTheMonthOn()
		{
			SetLedgerAccounts();
			DateTime monthEnd = Service.GetFixedAssetManagerDR().MonthEndDate;
			int type = AddType("FURN", enumDepreciationMethod.StraightLine, 12m);
			int asset = AddAsset("F1", type, 1200m, monthEnd.AddDays(-5));
			// F2 has no department, as the asset's edit saves an empty one (0): it posts to the default department
			Common.GetDataTableFromSql("UPDATE FixedAsset SET Department = 0 WHERE Oid = @p0", AddAsset("F2", type, 600m, DateTime.MinValue));
			FixedAssetCloseMonthForm form = new FixedAssetCloseMonthForm();
			form.Show();
			Assert.False(Accept(form));
			// F1's month traced: 1200 × 12% / 12 = 12.
			Assert.Equal("12.0000", Scalar("SELECT DepreciationProvision FROM FixedAsset WHERE Oid = @p0", asset));
			Assert.Equal("12.0000", Scalar("SELECT SUM(L.Amount) FROM GeneralLedgerJournalLine L JOIN GeneralLedgerAccount A ON A.Oid = L.GeneralLedgerAccount WHERE A.Code = '6000' AND L.Reference = 'F1'"));
			// one fixed asset journal of the month closed, though F2's purchase (no date given) is dated today
			DataRow journal = Common.GetDataTableFromSql("SELECT J.JournalDate, J.Instigator FROM GeneralLedgerJournal J JOIN GeneralLedgerJournalLine L ON L.GeneralLedgerJournal = J.Oid WHERE L.Reference = 'F1' AND L.Amount = 12").Rows[0];
			// Date and instigator are compared as one string so a failure shows both values.
			Assert.Equal(monthEnd + " FixedAsset", Convert.ToDateTime(journal[0]) + " " + (enumGeneralLedgerJournalInstigatorSelector)Convert.ToInt32(journal[1]));
			// The month moves to the end of the next one: a month end of 31 January gives 1
			// January + 2 months = 1 March, less a day = the last day of February.
			Assert.Equal(new DateTime(monthEnd.Year, monthEnd.Month, 1).AddMonths(2).AddDays(-1), Service.GetFixedAssetManagerDR().MonthEndDate);
			Assert.False(Accept(form));
			Assert.Equal("12.0000", Scalar("SELECT DepreciationProvision FROM FixedAsset WHERE Oid = @p0", asset));
			form.Close();
		}
	}
}
