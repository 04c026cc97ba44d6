/*
 * Holds the shared helpers and the service-level tests of PayrollTests; the other half of the
 * partial class holds the screen tests. The class is in the xUnit Database collection, so its
 * tests do not run in parallel with one another and all work on one database. Most tests seed rows
 * under their own staff or group code. MakeStaffInPayGroup seeds a weekly group with one staff
 * member, and CreatePays, Approve and ProcessPays move that group's pay along. Tests that change
 * shared settings set them back afterwards.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.ScreenDriver;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public partial class PayrollTests
	{
		/// <summary>
		/// Services from the client factory, created once and shared by every test in both halves
		/// of the class.
		/// </summary>
		private static readonly CommonService Common = ClientApplicationManager.Instance.Factory.GetCommonService();
		private static readonly PayrollService Payroll = ClientApplicationManager.Instance.Factory.GetPayrollService();

		/// <summary>
		/// Casts the named grid's DataSource to DataTable. The grid name defaults to
		/// dataGridViewBase1.
		/// </summary>
		private static DataTable Rows(Form browse, string grid = "dataGridViewBase1")
		{
			return (DataTable)Find<DataGridViewBase>(browse, grid).DataSource;
		}

		/// <summary>
		/// Converts the first value the SQL returns, read as a string, to int. It is also used for
		/// COUNT(*) and for settings columns.
		/// </summary>
		private static int Oid(string sql, params object[] values)
		{
			return Convert.ToInt32(Common.GetStringFromSql(sql, values));
		}

		private static void Close(BaseForm form)
		{
			// Flags the close as required by the program before closing. It is used on windows
			// left open after a refused accept.
			form.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			form.Close();
		}

		private static void ClickMenu(DataGridViewBase grid, string text)
		{
			// Single throws unless exactly one menu item has this text.
			grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(item => item.Text == text).PerformClick();
		}

		/// <summary>
		/// A weekly pay group with one staff member on 40 hours at 25.00, KiwiSaver 3% (employer 3%),
		/// PAYE on code M and the net paid out; the standard pay items made by the pay manager's job,
		/// posting to the seed's chart.
		/// </summary>
		private static int MakeStaffInPayGroup(string code, DateTime periodEnd)
		{
			// Makes the standard pay items first so that every code used below exists.
			Payroll.MakeStandardPayItems();
			// Earnings items post to account 6000, PAYE, KS and CS post to 2000, and NET posts to
			// 1000. KS also gets its secondary and ESCT accounts.
			Common.GetDataTableFromSql("UPDATE PayItem SET GeneralLedgerAccount = (SELECT Oid FROM GeneralLedgerAccount WHERE Code = '6000') WHERE Code IN ('ORD', 'OVT', 'HOL', 'SICK', 'ORDX')");
			Common.GetDataTableFromSql("UPDATE PayItem SET GeneralLedgerAccount = (SELECT Oid FROM GeneralLedgerAccount WHERE Code = '2000') WHERE Code IN ('PAYE', 'KS', 'CS')");
			Common.GetDataTableFromSql("UPDATE PayItem SET GeneralLedgerAccount = (SELECT Oid FROM GeneralLedgerAccount WHERE Code = '1000') WHERE Code = 'NET'");
			Common.GetDataTableFromSql("UPDATE PayItem SET SecondaryExpenseGeneralLedgerAccount = (SELECT Oid FROM GeneralLedgerAccount WHERE Code = '6000'), "
				+ "SecondaryClearingGeneralLedgerAccount = (SELECT Oid FROM GeneralLedgerAccount WHERE Code = '2000'), ESCTGeneralLedgerAccount = (SELECT Oid FROM GeneralLedgerAccount WHERE Code = '2000'), "
				+ "ESCTClearingGeneralLedgerAccount = (SELECT Oid FROM GeneralLedgerAccount WHERE Code = '2100') WHERE Code = 'KS'");
			// The group's next period end is the given date, so CreatePays makes the pay for that
			// week. The next pay date is three days after it.
			Common.GetDataTableFromSql("INSERT INTO PayGroup (Code, Description, Active, Frequency, NextPeriodEndDate, NextPayDate) VALUES (@p0, @p1, 1, @p2, @p3, @p4)",
				code, "Weekly " + code, (int)enumFrequency.Weekly, periodEnd, periodEnd.AddDays(3));
			int group = Oid("SELECT Oid FROM PayGroup WHERE Code = @p0", code);
			// Standard rate 25 at 8 units a day, approval staff 1, 20 holiday days a year with 10
			// outstanding, and an anniversary six months after the period end.
			Common.GetDataTableFromSql("INSERT INTO Staff (Code, Description, Branch, Active, PayGroup, PayStandardRate, PayStandardUnitsPerDay, PayApprovalStaff, "
				+ "PayHolidayDaysPerYear, PayHolidayDaysOutstanding, PayHolidayAnniversaryDate) VALUES (@p0, @p1, 1, 1, @p2, 25, 8, 1, 20, 10, @p3)",
				code, "Staff " + code, group, periodEnd.AddMonths(6));
			int staff = Oid("SELECT Oid FROM Staff WHERE Code = @p0", code);
			// This account gives the 12-3456-7654321-00 that the direct credit test looks for.
			Common.GetDataTableFromSql("INSERT INTO BankAccount (Staff, AccountName, BankNo, BranchNo, AccountNo, SuffixNo) VALUES (@p0, @p1, '12', '3456', '7654321', '00')", staff, code);
			// Each entry is the code, quantity, rate, secondary rate and reference. ORD gets 40
			// hours, PAYE carries tax code M, and KS gets 3 and 3.
			foreach (string[] standard in new string[][] { new[] { "ORD", "40", "0", "0", "" }, new[] { "PAYE", "0", "0", "0", "M" },
				new[] { "KS", "0", "3", "3", "" }, new[] { "NET", "0", "0", "0", "" } })
			{
				// The code is bound last, as @p5. Because this is an INSERT … SELECT, a code with
				// no PayItem row inserts nothing.
				Common.GetDataTableFromSql("INSERT INTO PayStandard (Staff, PayItem, Quantity, Rate, SecondaryRate, Reference) SELECT @p0, Oid, @p1, @p2, @p3, @p4 FROM PayItem WHERE Code = @p5",
					staff, decimal.Parse(standard[1]), decimal.Parse(standard[2]), decimal.Parse(standard[3]), standard[4], standard[0]);
			}
			return group;
		}

		private static int CreatePays(int group)
		{
			PayCreatePayForm form = new PayCreatePayForm();
			form.Show();
			Find<PayGroupLookUp>(form, "payGroupLookUp1").IntValue = group;
			Accept(form);
			form.Close();
			// Takes the highest pay Oid among the group's staff, which is the new pay when the
			// group has one staff member.
			return Oid("SELECT MAX(PayDetail.Oid) FROM PayDetail INNER JOIN Staff ON Staff.Oid = PayDetail.Staff WHERE Staff.PayGroup = @p0", group);
		}

		private static void Approve(int payDetail)
		{
			// Sets the approval directly to staff 1, without going through the pay window.
			Common.GetDataTableFromSql("UPDATE PayDetail SET ApprovedByStaff = 1 WHERE Oid = @p0", payDetail);
		}

		private static BaseListBox ProcessPays(int group, DateTime periodEnd)
		{
			PayProcessPayForm form = new PayProcessPayForm();
			form.Show();
			Find<PayGroupLookUp>(form, "payGroupLookUp1").IntValue = group;
			Find<DateEdit>(form, "dateEdit1").DateTimeValue = periodEnd;
			Accept(form);
			// Returns the progress list box so the caller can read the run's messages.
			return Find<BaseListBox>(form, "baseListBox1");
		}

		[Fact]
		public void PayGroupIsAddedFoundEditedAndPickedInTheLookUp()
		{
			PayGroupBrowse browse = new PayGroupBrowse();
			browse.Show();
			browse.HandleAdd();
			PayGroupEdit add = Opened<PayGroupEdit>();
			Enter(add, "upperCaseEdit_Code", "FORT");
			Enter(add, "nameEdit_Description", "Fortnightly staff");
			Find<BaseCombo>(add, "baseCombo_Frequency").SelectedValue = enumFrequency.Fortnightly;
			Accept(add);
			Assert.True(add.IsDisposed, add.StatusStripText);

			browse.upperCaseEdit_Code.Text = "FOR";
			browse.HandleSearch();
			PayGroupDR found = new PayGroupDR(Rows(browse).Rows[0]);
			Assert.Equal("Fortnightly staff", found.Description);
			Assert.Equal(enumFrequency.Fortnightly, found.Frequency);

			browse.HandleEdit();
			PayGroupEdit edit = Opened<PayGroupEdit>();
			// A blank description is refused. The window stays open with the message, so the Close
			// helper is needed to shut it.
			Enter(edit, "nameEdit_Description", "");
			Accept(edit);
			Assert.False(edit.IsDisposed);
			Assert.Equal("Pay group description must be entered", edit.StatusStripText);
			Close(edit);
			browse.Close();

			Assert.Equal(found.Oid, AdminTests.Pick(new PayGroupLookUp(), "FORT"));
		}

		[Fact]
		public void CreatePayMakesEachStaffMembersPayFromTheStandardPayAndWorksItOut()
		{
			DateTime periodEnd = new DateTime(2026, 7, 5);
			int group = MakeStaffInPayGroup("WKCREATE", periodEnd);
			PayDetailDR pay = new PayDetailDR(Payroll.GetPayDetailDataSet(CreatePays(group)));
			Assert.Equal(periodEnd, pay.PeriodEndDate);
			// 40 hours at 25.00; PAYE on 1,000 a week (52,000 a year) by the brackets plus the 1.6% levy
			Assert.Equal(1000m, pay.GrossTaxable);
			// Worked: 52,000 a year, with 15,600 at 10.5% = 1,638 and 36,400 at 17.5% = 6,370.
			// That makes 8,008, and 8,008 / 52 = 154.00. Adding 16 (1.6% of 1,000) gives PAYE of
			// 170, and net pay is 1,000 − 170 − 30 = 800.
			decimal tax = Math.Round((15600m * 0.105m + (52000m - 15600m) * 0.175m) / 52, 2, MidpointRounding.AwayFromZero);
			Assert.Equal(tax + 16m, pay.Paye);
			// The employee's KS is 3% of 1,000.
			Assert.Equal(30m, pay.EmployeeKiwiSaver);
			Assert.Equal(1000m - tax - 16m - 30m, pay.NetPay);
			Assert.Equal(40m, pay.StandardUnitsInPay);
			// the group moves on to its next week, and its pays are not made twice
			Assert.Equal(periodEnd.AddDays(7), new PayGroupDR(Payroll.GetPayGroupDataSet(group)).NextPeriodEndDate);
		}

		[Fact]
		public void ProcessPayPostsTheApprovedPaysAndWritesTheDirectCreditFile()
		{
			DateTime periodEnd = new DateTime(2026, 7, 19);
			int group = MakeStaffInPayGroup("WKPROC", periodEnd);
			int payOid = CreatePays(group);

			// an unapproved pay stops the run before anything is processed
			BaseListBox progress = ProcessPays(group, periodEnd);
			Assert.Contains("Some pay details have not been approved", progress.GetContents());
			Assert.Equal(DateTime.MinValue, new PayDetailDR(Payroll.GetPayDetailDataSet(payOid)).ProcessedDateTime);

			Approve(payOid);
			progress = ProcessPays(group, periodEnd);
			Assert.Contains("Processing Complete", progress.GetContents());
			PayDetailDR pay = new PayDetailDR(Payroll.GetPayDetailDataSet(payOid));
			Assert.NotEqual(DateTime.MinValue, pay.ProcessedDateTime);
			Assert.NotEqual(0, pay.GeneralLedgerJournal);
			// the journal balances and pays the net out of the bank
			Assert.Equal(0m, Convert.ToDecimal(Common.GetStringFromSql("SELECT SUM(Amount) FROM GeneralLedgerJournalLine WHERE GeneralLedgerJournal = @p0", pay.GeneralLedgerJournal)));
			Assert.Equal(-pay.NetPay, Convert.ToDecimal(Common.GetStringFromSql("SELECT SUM(Amount) FROM GeneralLedgerJournalLine INNER JOIN GeneralLedgerAccount "
				+ "ON GeneralLedgerAccount.Oid = GeneralLedgerJournalLine.GeneralLedgerAccount WHERE GeneralLedgerJournal = @p0 AND GeneralLedgerAccount.Code = '1000'", pay.GeneralLedgerJournal)));
			// the staff member's tax year gross carries the pay
			Assert.Equal(1000m, Convert.ToDecimal(Common.GetStringFromSql("SELECT PayGross" + "Taxable31MarThisYear FROM Staff WHERE Code = 'WKPROC'")));

			PayCreateDirectCreditForm credit = new PayCreateDirectCreditForm();
			credit.Show();
			Find<PayGroupLookUp>(credit, "payGroupLookUp1").IntValue = group;
			Find<DateEdit>(credit, "dateEdit1").DateTimeValue = periodEnd;
			Accept(credit);
			string written = Find<BaseListBox>(credit, "baseListBox1").GetContents();
			// The file path is the text after " written to " (12 characters), trimmed.
			string path = written.Substring(written.IndexOf(" written to ") + 12).Trim();
			string file = File.ReadAllText(path);
			// Formatting with the invariant culture keeps a dot as the decimal point, giving
			// ",800.00" for this seed's net pay.
			Assert.Contains("2,12-3456-7654321-00," + pay.NetPay.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture), file);
			Assert.NotEqual(DateTime.MinValue, new PayDetailDR(Payroll.GetPayDetailDataSet(payOid)).DirectCreditDateTime);
			credit.Close();
		}

		[Fact]
		public void ImportStandardAddsTheFilesPayLinesToTheStaffsStandardPay()
		{
			MakeStaffInPayGroup("WKIMP", new DateTime(2026, 8, 9));
			// The Guid makes the file name unique, so runs do not collide in the temp folder.
			string file = Path.Combine(Path.GetTempPath(), "payimport-" + Guid.NewGuid().ToString("N") + ".csv");
			// A header row, then ORD at 31.5 for 40 and CS at 20 for 1.
			File.WriteAllText(file, "StaffCode,PayItemCode,Rate,Quantity\r\nWKIMP,ORD,31.5,40\r\nWKIMP,CS,20,1\r\n");
			PayImportStandardForm form = new PayImportStandardForm();
			form.Show();
			Find<PathFilenameEdit>(form, "pathFilenameEdit1").Text = file;
			Accept(form);
			Assert.Contains("POSTING COMPLETE", Find<BaseListBox>(form, "baseListBox1").GetContents());
			Close(form);
			// ORD moves its rate to the staff member's standard rate
			Assert.Equal(31.5m, Convert.ToDecimal(Common.GetStringFromSql("SELECT PayStandardRate FROM Staff WHERE Code = 'WKIMP'")));
			Assert.Equal(20m, Convert.ToDecimal(Common.GetStringFromSql("SELECT PayStandard.Rate FROM PayStandard INNER JOIN PayItem ON PayItem.Oid = PayStandard.PayItem "
				+ "INNER JOIN Staff ON Staff.Oid = PayStandard.Staff WHERE Staff.Code = 'WKIMP' AND PayItem.Code = 'CS'")));
		}

		[Fact]
		public void PayeFollowsTheTaxCodeAndTerminationPaysOutHoliday()
		{
			DateTime periodEnd = new DateTime(2026, 8, 16);
			int group = MakeStaffInPayGroup("WKTAX", periodEnd);
			int payOid = CreatePays(group);
			// secondary code SH with student loan: 30% of the gross plus 12% of all of it, and the levy
			Common.GetDataTableFromSql("UPDATE PayDetailLine SET Reference = 'SH SL' WHERE PayDetail = @p0 AND PayItem = (SELECT Oid FROM PayItem WHERE Code = 'PAYE')", payOid);
			Payroll.CalculatePayDetail(payOid);
			PayDetailDR pay = new PayDetailDR(Payroll.GetPayDetailDataSet(payOid));
			// Worked: 30% of 1,000 is 300, plus the 16 levy, and 12% of 1,000 is 120. Net pay is
			// 1,000 − 316 − 120 − 30 = 534.
			Assert.Equal(300m + 16m, pay.Paye);
			Assert.Equal(120m, pay.StudentLoan);
			Assert.Equal(1000m - 316m - 120m - 30m, pay.NetPay);

			// a final pay: the holiday line pays the 10 days outstanding at 8 hours of 25.00 plus 8%
			// of this year's holiday gross (the 1,000 of this pay)
			Common.GetDataTableFromSql("UPDATE PayDetail SET TerminationDate = @p0 WHERE Oid = @p1", periodEnd, payOid);
			// The HOL line is inserted with no quantity or rate, so the calculation fills it from
			// the termination.
			Common.GetDataTableFromSql("INSERT INTO PayDetailLine (PayDetail, PayItem) SELECT @p0, Oid FROM PayItem WHERE Code = 'HOL'", payOid);
			Payroll.CalculatePayDetail(payOid);
			pay = new PayDetailDR(Payroll.GetPayDetailDataSet(payOid));
			// Worked: 10 days × 8 hours × 25.00 = 2,000, and 8% of this pay's 1,000 is 80, so the
			// gross is 1,000 + 2,000 + 80 = 3,080.
			Assert.Equal(1000m + 2000m + 80m, pay.GrossTaxable);
			Assert.Equal(10m, pay.HolidayDaysTaken);
		}

		[Fact]
		public void PayWindowsRefuseUsersWithoutTheirRole()
		{
			// Keeps the current role so the finally block can put it back.
			int role = Oid("SELECT PayDetailCreateSecurityRole FROM PayManager");
			Common.GetDataTableFromSql("INSERT INTO SecurityRole (Code, Description, Active) VALUES ('NOONE', 'Held by no one', 1)");
			try
			{
				Common.GetDataTableFromSql("UPDATE PayManager SET PayDetailCreateSecurityRole = (SELECT Oid FROM SecurityRole WHERE Code = 'NOONE')");
				// The window's constructor refuses, and its message names the role's description.
				// The service call is refused too, so the role applies beyond the window.
				Exception refused = Assert.ThrowsAny<Exception>(() => new PayCreatePayForm());
				Assert.Contains("Held by no one", refused.Message);
				Assert.ThrowsAny<Exception>(() => Payroll.CreatePayDetails(1, null));
			}
			finally
			{
				// Restores the role even when an assertion fails, because later tests use this
				// setting.
				Common.GetDataTableFromSql("UPDATE PayManager SET PayDetailCreateSecurityRole = @p0", role);
			}
		}
	}
}
