using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.ScreenDriver;

namespace Veldazo.Tests
{
	public partial class GeneralLedgerTests
	{
		private static int TypeOid(string code)
		{
			return Convert.ToInt32(Common.GetStringFromSql("SELECT Oid FROM GeneralLedgerAccountType WHERE Code = @p0", code));
		}

		private static void Click(Control form, string button)
		{
			Find<System.Windows.Forms.Button>(form, button).PerformClick();
		}

		private static T Pick<T>(string text) where T : LookUp, new()
		{
			Form host = new Form();
			T lookup = new T();
			host.Controls.Add(lookup);
			host.Show();
			Enter(lookup, "textEditCode", text);
			lookup.HandleLeaveWhenTextChanged();
			host.Close();
			return lookup;
		}

		[Fact]
		public void GeneralLedgerAccountIsAddedFoundEditedAndPicked()
		{
			GeneralLedgerAccountBrowse browse = Open<GeneralLedgerAccountBrowse>();
			browse.HandleAdd();
			GeneralLedgerAccountEdit add = Opened<GeneralLedgerAccountEdit>();
			Enter(add, "upperCaseEdit_Code", "7100");
			Enter(add, "nameEdit_Description", "Rent");
			Find<GeneralLedgerAccountTypeLookUp>(add, "generalLedgerAccountTypeLookUp1").IntValue = TypeOid("EXP");
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);

			browse.upperCaseEdit_Code.Text = "71";
			browse.HandleSearch();
			DataRow row = Grid(browse, "dataGridView1").Rows[0];
			Assert.Equal("Expenses", row["GeneralLedgerAccountTypeDescription"]);
			Assert.Equal("Allowed", row["InputIndicatorString"]);
			browse.HandleEdit();
			GeneralLedgerAccountEdit edit = Opened<GeneralLedgerAccountEdit>();
			Enter(edit, "nameEdit_Description", "Rent and rates");
			Accept(edit);
			Assert.Equal("Rent and rates", Grid(browse, "dataGridView1").Rows[0]["Description"]);
			browse.Close();
			Assert.Equal(AccountOid("7100"), Pick<GeneralLedgerAccountLookUp>("7100").IntValue);

			// An account with postings stays.
			Journal(DateTime.Today, false, AccountOid("7100"), 10m, AccountOid("1000"), -10m);
			browse = Open<GeneralLedgerAccountBrowse>();
			browse.upperCaseEdit_Code.Text = "7100";
			browse.HandleSearch();
			browse.HandleDelete();
			Assert.Contains("postings", browse.StatusStripText);
			browse.Close();
		}

		[Fact]
		public void GeneralLedgerAccountTypeIsAddedFoundAndPicked()
		{
			GeneralLedgerAccountTypeBrowse browse = Open<GeneralLedgerAccountTypeBrowse>();
			browse.HandleAdd();
			GeneralLedgerAccountTypeEdit add = Opened<GeneralLedgerAccountTypeEdit>();
			Enter(add, "upperCaseEdit_Code", "FA");
			Enter(add, "nameEdit_Description", "Fixed assets");
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);
			browse.upperCaseEdit_Code.Text = "FA";
			browse.HandleSearch();
			Assert.Equal("Asset", Grid(browse, "dataGridViewBase1").Rows[0]["GeneralLedgerAccountGroupString"]);
			browse.Close();
			Assert.Equal(TypeOid("FA"), Pick<GeneralLedgerAccountTypeLookUp>("FA").IntValue);
		}

		[Fact]
		public void TaxIsAddedPickedAndConsolidated()
		{
			TaxBrowse browse = Open<TaxBrowse>();
			browse.HandleAdd();
			TaxEdit add = Opened<TaxEdit>();
			Enter(add, "upperCaseEdit_Code", "ZR");
			Enter(add, "nameEdit_Description", "Zero rated");
			Enter(add, "rateEdit_TaxRate1", "0");
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);
			browse.upperCaseEdit_Code.Text = "ZR";
			browse.HandleSearch();
			Assert.Equal("Zero rated", Grid(browse, "dataGridViewBase1").Rows[0]["Description"]);
			browse.Close();
			int zeroRated = Pick<TaxLookUp>("ZR").IntValue;
			int account = NewAccount("7200", "EXP");
			Common.GetDataTableFromSql("UPDATE GeneralLedgerAccount SET Tax = @p0 WHERE Oid = @p1; SELECT 1", zeroRated, account);

			TaxConsolidateForm consolidate = Open<TaxConsolidateForm>();
			Find<TaxLookUp>(consolidate, "taxLookUp_delete").IntValue = zeroRated;
			Find<TaxLookUp>(consolidate, "taxLookUp_Consolidate").IntValue = Pick<TaxLookUp>("EX").IntValue;
			consolidate.HandleAccept();
			consolidate.Close();
			Assert.Equal("EX", Common.GetStringFromSql("SELECT X.Code FROM GeneralLedgerAccount A INNER JOIN V7Tax X ON X.Oid = A.Tax WHERE A.Oid = @p0", account));
			Assert.Equal("0", Common.GetStringFromSql("SELECT COUNT(*) FROM V7Tax WHERE Code = 'ZR'"));
		}

		[Fact]
		public void JournalIsKeyedPostedAndFound()
		{
			int bank = NewAccount("1030", "CA");
			GeneralLedgerJournalEdit edit = Open<GeneralLedgerJournalEdit>();
			Enter(edit, "edtCode", "ACCRUAL");
			Enter(edit, "edtDescription", "Month end accrual");
			Find<DateEdit>(edit, "dtedtJournalDate").Value = DateTime.Today;
			foreach (var line in new[] { Tuple.Create(bank, "75.5"), Tuple.Create(AccountOid("6000"), "-75.5") })
			{
				Find<GeneralLedgerAccountLookUp>(edit, "lkupGLAccount").IntValue = line.Item1;
				Enter(edit, "edtAmount", line.Item2);
				Click(edit, "btnAddToJournal");
			}
			Assert.Equal(0m, Find<MoneyEdit>(edit, "moneyEdit_Total").DecimalValue);
			Accept(edit);
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			DataTable report = LastPreview();
			Assert.Equal(75.5m, report.Rows[report.Rows.Count - 1]["Debit"]);
			Assert.Equal(75.5m, Balance(bank, DateTime.Today));

			int journal = Convert.ToInt32(Common.GetStringFromSql("SELECT MAX(Oid) FROM GeneralLedgerJournal WHERE Code = 'ACCRUAL'"));
			Assert.Equal(journal, Pick<GeneralLedgerJournalLookUp>("ACCRUAL").IntValue);
			GeneralLedgerJournalBrowse browse = new GeneralLedgerJournalBrowse();
			browse.upperCaseEdit_Code.Text = "ACCR";
			browse.Show();
			Assert.Equal(journal, Grid(browse, "dataGridViewBase1").Rows[0]["Oid"]);
			browse.Close();
		}

		[Fact]
		public void TrialBalancesAddUpTheJournals()
		{
			int company = Convert.ToInt32(Common.GetStringFromSql("INSERT INTO Company (Code, Description, Active) VALUES ('TB', 'Trial balance company', 1); SELECT CAST(SCOPE_IDENTITY() AS int)"));
			int bank = NewAccount("1040", "CA");
			CompanyJournal(company, DateTime.Today, false, bank, 300m, AccountOid("4000"), -300m);
			DateTime monthEnd = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(1).AddDays(-1);

			GeneralLedgerTrialBalanceEdit last = Open<GeneralLedgerTrialBalanceEdit>();
			Find<CompanyLookUp>(last, "lkupCompany").IntValue = company;
			Find<DateMonthEndEdit>(last, "edtMonthEnd").Value = monthEnd;
			last.HandleAccept();
			DataTable rows = LastPreview();
			last.Close();
			DataRow total = rows.Rows[rows.Rows.Count - 1];
			Assert.Equal(total["Debit"], total["Credit"]);
			Assert.Equal(300m, total["Debit"]);

			GeneralLedgerTrialBalanceCEdit change = Open<GeneralLedgerTrialBalanceCEdit>();
			Find<CompanyLookUp>(change, "companyLookUp1").IntValue = company;
			Find<DateMonthEndEdit>(change, "edtMonthEnd").Value = monthEnd;
			change.HandleAccept();
			rows = LastPreview();
			change.Close();
			DataRow bankRow = rows.Rows.Cast<DataRow>().Single(row => Convert.ToString(row["Account"]) == "1040");
			Assert.Equal(300m, bankRow["Change"]);
			Assert.Equal(300m, bankRow["Closing"]);

			GeneralLedgerTrialBalanceBEdit budget = Open<GeneralLedgerTrialBalanceBEdit>();
			Find<CompanyLookUp>(budget, "lkupCompany").IntValue = company;
			Find<DateMonthEndEdit>(budget, "edtMonthEnd").Value = monthEnd;
			budget.HandleAccept();
			rows = LastPreview();
			budget.Close();
			Assert.Equal(-300m, rows.Rows.Cast<DataRow>().Single(row => Convert.ToString(row["Account"]) == "4000")["MonthActual"]);

			GeneralLedgerTrialBalanceEEdit actual = Open<GeneralLedgerTrialBalanceEEdit>();
			Find<CompanyLookUp>(actual, "lkupCompany").IntValue = company;
			Find<DateMonthEndEdit>(actual, "edtMonthEnd").Value = monthEnd;
			actual.HandleAccept();
			rows = LastPreview();
			actual.Close();
			Assert.Equal(300m, rows.Rows.Cast<DataRow>().Single(row => Convert.ToString(row["Account"]) == "1040")["YearToDateActual"]);
		}
	}
}
