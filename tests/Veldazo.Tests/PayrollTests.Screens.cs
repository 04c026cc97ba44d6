/*
 * Drives the payroll windows the way a user would: each test opens a browse, edit or report form,
 * fills named controls, accepts it, and then checks the grid, the reloaded pay or the database.
 * The tests rely on the helpers in the other half of this partial class. MakeStaffInPayGroup seeds
 * a weekly group with one staff member on 40 hours at 25.00, and CreatePays runs the create-pay
 * window for that group, so every figure asserted here starts from a gross of 1,000. Report tests
 * read their figures from the grid of the preview window that accepting the report opens.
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
	public partial class PayrollTests
	{
		/// <summary>
		/// Follows one pay item from adding, through a prefix search and an edit, to being picked
		/// in the look-up. The code typed here is the one the later steps search for and pick.
		/// </summary>
		[Fact]
		public void PayItemIsAddedFoundEditedAndPickedInTheLookUp()
		{
			PayItemBrowse browse = new PayItemBrowse();
			browse.Show();
			browse.HandleAdd();
			PayItemEdit add = Opened<PayItemEdit>();
			Enter(add, "upperCaseEdit1", "BONUS");
			Enter(add, "generalTextEdit1", "Annual bonus");
			Find<BaseCombo>(add, "baseCombo_Calc").SelectedValue = enumPayItemCalcMethod.FIXEDAMOUNT;
			Accept(add);
			// An edit window that saved is disposed. If it is still open, its status strip text
			// becomes the assertion message, which shows why the save was refused.
			Assert.True(add.IsDisposed, add.StatusStripText);

			// The prefix search is expected to return the new item as its first row. The calc
			// method chosen in the combo shows in the grid as the enum's name in CalcMethodString.
			browse.upperCaseEdit_Code.Text = "BON";
			browse.HandleSearch();
			PayItemDR found = new PayItemDR(Rows(browse).Rows[0]);
			Assert.Equal("Annual bonus", found.Description);
			Assert.Equal("FIXEDAMOUNT", Rows(browse).Rows[0]["CalcMethodString"]);

			// HandleEdit acts on the row the search left first, so the description check
			// afterwards reads that same row once the edit window has saved.
			browse.HandleEdit();
			PayItemEdit edit = Opened<PayItemEdit>();
			Enter(edit, "generalTextEdit1", "Christmas bonus");
			Accept(edit);
			Assert.Equal("Christmas bonus", new PayItemDR(Rows(browse).Rows[0]).Description);
			browse.Close();

			// Picking by the partial code BONU must return the Oid of the row found by the search
			// above.
			Assert.Equal(found.Oid, AdminTests.Pick(new PayItemLookUp(), "BONU"));
		}

		/// <summary>
		/// Seeds and creates one pay, finds it in the browse, changes an overtime line through its
		/// own line window, recalculates, and approves.
		/// </summary>
		[Fact]
		public void PayIsFoundChangedLineByLineRecalculatedAndApproved()
		{
			DateTime periodEnd = new DateTime(2026, 7, 12);
			int group = MakeStaffInPayGroup("WKEDIT", periodEnd);
			int payOid = CreatePays(group);
			PayDetailBrowse browse = new PayDetailBrowse();
			browse.Show();
			// The period end and the not-approved switch narrow the search to this week's
			// unapproved pays. Single then requires exactly one row for WKEDIT.
			Find<DateEdit>(browse, "dateEdit1").DateTimeValue = periodEnd;
			browse.switchEdit_NotApproved.Checked = true;
			browse.HandleSearch();
			DataRow found = Rows(browse).Rows.Cast<DataRow>().Single(row => Convert.ToString(row["StaffCode"]) == "WKEDIT");
			Assert.Equal(payOid, new PayDetailDR(found).Oid);

			browse.HandleEdit();
			PayDetailEdit edit = Opened<PayDetailEdit>();
			// Adds an OVT line with quantity 2 through the edit window's add button. The line
			// window below then sets that line's quantity to 3.
			Find<PayItemLookUp>(edit, "payItemLookUp1").IntValue = Oid("SELECT Oid FROM PayItem WHERE Code = 'OVT'");
			Find<DecimalEdit>(edit, "decimalEdit1").DecimalValue = 2;
			Find<Veldazo.Button>(edit, "button_AddPayItem").PerformClick();
			// the overtime line's hours: 3 entered in its line window, at time and a half of 25.00
			DataGridViewBase lines = Find<DataGridViewBase>(edit, "dataGridViewBase1");
			DataTable lineTable = (DataTable)lines.DataSource;
			DataRow overtime = lineTable.Rows.Cast<DataRow>().Single(row => Convert.ToString(row["PayItemCode"]) == "OVT");
			// The line window is given the pay window's DataSet and the OVT row itself, so the
			// recalculation that follows sees the new quantity.
			PayDetailLineEdit lineEdit = new PayDetailLineEdit();
			lineEdit.PayDetailDS = edit.DataSet;
			lineEdit.DataRowPassed = overtime;
			lineEdit.Show();
			Find<DecimalEdit>(lineEdit, "decimalEdit_Quantity").DecimalValue = 3;
			Accept(lineEdit);
			Assert.True(lineEdit.IsDisposed, lineEdit.StatusStripText);
			// Worked: 40 hours at 25.00 give 1,000, and 3 overtime hours at 37.50 give 112.50, so
			// the gross taxable is 1,112.50.
			Find<Veldazo.Button>(edit, "button_SaveAndRecalculate").PerformClick();
			Assert.Equal(1112.5m, new PayDetailDR(edit.DataSet).GrossTaxable);

			// Approving saves and closes the window. The pay reloaded from the service then
			// carries staff 1, the approver seeded for this staff member, and the same gross.
			Find<Veldazo.Button>(edit, "button_ApprovePayAndSave").PerformClick();
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			PayDetailDR approved = new PayDetailDR(Payroll.GetPayDetailDataSet(payOid));
			Assert.Equal(1, approved.ApprovedByStaff);
			Assert.Equal(1112.5m, approved.GrossTaxable);
			browse.Close();
		}

		/// <summary>
		/// Accepts a report screen and reads the rows of the preview it opened.
		/// </summary>
		private static DataTable PreviewRows(BaseForm report)
		{
			Accept(report);
			// Last takes the newest form with that name. Closing the preview before returning
			// keeps it from being found again by a later lookup.
			Form preview = Application.OpenForms.Cast<Form>().Last(form => form.Name == "XtraReportPreview");
			DataTable rows = (DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource;
			preview.Close();
			return rows;
		}

		/// <summary>
		/// The pay is approved in the table and processed directly through the service, so the
		/// reports have processed figures to list.
		/// </summary>
		[Fact]
		public void ReportsListTheDeductionsContributionsAndEarningsOfTheProcessedPays()
		{
			DateTime periodEnd = new DateTime(2026, 7, 26);
			int group = MakeStaffInPayGroup("WKREP", periodEnd);
			int payOid = CreatePays(group);
			Approve(payOid);
			Payroll.ProcessPayDetail(payOid, null);
			PayDetailDR pay = new PayDetailDR(Payroll.GetPayDetailDataSet(payOid));

			PayDeductionScheduleReportEdit deductions = new PayDeductionScheduleReportEdit();
			deductions.Show();
			Find<DateEdit>(deductions, "dateEdit_PeriodEnd").DateTimeValue = periodEnd;
			// Unfiltered, the deduction schedule lists PAYE and then KS for this staff member, and
			// the order is asserted too. After KS is chosen in the look-up, only the KS line is
			// left.
			DataRow[] rows = PreviewRows(deductions).Select("StaffCode = 'WKREP'");
			Assert.Equal(new[] { "PAYE", "KS" }, rows.Select(row => Convert.ToString(row["PayItemCode"])).ToArray());
			Find<PayItemLookUp>(deductions, "payItemLookUp1").IntValue = Oid("SELECT Oid FROM PayItem WHERE Code = 'KS'");
			Assert.Equal(new[] { "KS" }, PreviewRows(deductions).Select("StaffCode = 'WKREP'").Select(row => Convert.ToString(row["PayItemCode"])).ToArray());
			deductions.Close();

			PaySuperScheduleReportEdit superEdit = new PaySuperScheduleReportEdit();
			superEdit.Show();
			Find<PayItemLookUp>(superEdit, "payItemLookUp1").IntValue = Oid("SELECT Oid FROM PayItem WHERE Code = 'KS'");
			Find<DateEdit>(superEdit, "dateEdit_StartPeriodDate").DateTimeValue = periodEnd;
			Find<DateEdit>(superEdit, "dateEdit_EndPeriodDate").DateTimeValue = periodEnd;
			Accept(superEdit);
			// The super schedule's preview is read here without PreviewRows and is closed only
			// after its line has been checked.
			Form preview = Application.OpenForms.Cast<Form>().Last(form => form.Name == "XtraReportPreview");
			DataTable super = (DataTable)((DataGridView)preview.Controls["dataGridViewReport"]).DataSource;
			DataRow line = super.Select("StaffCode = 'WKREP'").Single();
			// The employer's KS at 3% of the 1,000 gross is 30. EmployerNet must be that 30 less
			// whatever the ESCT column holds.
			Assert.Equal(30m, Convert.ToDecimal(line["EmployerContribution"]));
			Assert.Equal(30m - Convert.ToDecimal(line["ESCT"]), Convert.ToDecimal(line["EmployerNet"]));
			preview.Close();
			superEdit.Close();

			CertificateOfEarningsReportEdit certificate = new CertificateOfEarningsReportEdit();
			certificate.Show();
			// The range runs from the period end to seven days later, so it covers the one
			// processed pay. Gross, PAYE and net must match that pay.
			Find<StaffLookup>(certificate, "staffLookup1").IntValue = pay.Staff;
			Find<DateEdit>(certificate, "dateEdit_BeginDate").Value = periodEnd;
			Find<DateEdit>(certificate, "dateEdit_EndDate").Value = periodEnd.AddDays(7);
			DataRow earnings = PreviewRows(certificate).Rows[0];
			certificate.Close();
			Assert.Equal(1000m, Convert.ToDecimal(earnings["GrossTaxable"]));
			Assert.Equal(pay.Paye, Convert.ToDecimal(earnings["Paye"]));
			Assert.Equal(pay.NetPay, Convert.ToDecimal(earnings["NetPay"]));
		}

		[Fact]
		public void StaffPayDetailsAndStandardPayAreKeptThroughThePayStaffWindow()
		{
			DateTime periodEnd = new DateTime(2026, 8, 2);
			int group = MakeStaffInPayGroup("WKSTAFF", periodEnd);
			CreatePays(group);
			PayDetailBrowse browse = new PayDetailBrowse();
			browse.Show();
			Find<StaffLookup>(browse, "staffLookup1").IntValue = Oid("SELECT Oid FROM Staff WHERE Code = 'WKSTAFF'");
			browse.HandleSearch();
			// The browse grid's context menu opens the pay staff window for the staff member the
			// search found.
			ClickMenu(Find<DataGridViewBase>(browse, "dataGridViewBase1"), "Edit Staff Pay Details");
			PayStaffEdit staffEdit = Opened<PayStaffEdit>();
			// The pay staff window shows the one pay CreatePays made and the four standard lines
			// seeded for this staff member: ORD, PAYE, KS and NET.
			Assert.Single(Rows(staffEdit, "dataGridViewBase_PayDetail").Rows);
			Assert.Equal(4, Rows(staffEdit, "dataGridViewBase_PayStandard").Rows.Count);

			// Adds a CS standard line with quantity 1 at 45.
			ClickMenu(Find<DataGridViewBase>(staffEdit, "dataGridViewBase_PayStandard"), "Add Standard Pay Details");
			PayStandardEdit standard = Opened<PayStandardEdit>();
			Find<PayItemLookUp>(standard, "payItemLookUp1").IntValue = Oid("SELECT Oid FROM PayItem WHERE Code = 'CS'");
			Find<DecimalEdit>(standard, "decimalEdit_Quantity").DecimalValue = 1;
			Find<DecimalEdit>(standard, "decimalEdit_Rate").DecimalValue = 45;
			Accept(standard);
			Assert.True(standard.IsDisposed, standard.StatusStripText);
			// The rate is checked in the database only after the staff window has been accepted as
			// well.
			Accept(staffEdit);
			Assert.True(staffEdit.IsDisposed, staffEdit.StatusStripText);
			Assert.Equal(45m, Convert.ToDecimal(Common.GetStringFromSql("SELECT PayStandard.Rate FROM PayStandard INNER JOIN PayItem ON PayItem.Oid = PayStandard.PayItem "
				+ "INNER JOIN Staff ON Staff.Oid = PayStandard.Staff WHERE Staff.Code = 'WKSTAFF' AND PayItem.Code = 'CS'")));
			browse.Close();
		}

		[Fact]
		public void AFaxSetInThePayStaffWindowIsKeptAsTheFaxAndLeavesTheHomePhone()
		{
			// Seeds a staff member with a Home Phone and a Fax contact point, and links only the
			// home phone to Staff.
			Common.GetDataTableFromSql("INSERT INTO Staff (Code, Description, Branch, Active) VALUES ('FAXSTAFF', 'Staff FAXSTAFF', 1, 1)");
			int staff = Oid("SELECT Oid FROM Staff WHERE Code = 'FAXSTAFF'");
			Common.GetDataTableFromSql("INSERT INTO ContactPoint (Type, Description, DeliveryAddress, Active, Staff) VALUES (@p0, 'Home Phone', '09 111', 1, @p2), (@p1, 'Fax', '09 222', 1, @p2)",
				(int)enumContactPointType.Phone, (int)enumContactPointType.Fax, staff);
			int home = Oid("SELECT Oid FROM ContactPoint WHERE Staff = @p0 AND Description = 'Home Phone'", staff);
			Common.GetDataTableFromSql("UPDATE Staff SET HomePhoneContactPoint = @p0 WHERE Oid = @p1", home, staff);
			PayStaffEdit edit = new PayStaffEdit();
			edit.DataSet = Payroll.GetPayStaffDataSet(staff);
			edit.Show();
			// Highlights the Fax row and presses the fax button, which must set FaxContactPoint
			// and leave HomePhoneContactPoint untouched.
			AdminTests.Highlight(edit, "Description", "Fax");
			Find<Veldazo.Button>(edit, "button_Fax").PerformClick();
			Accept(edit);
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			Assert.Equal(home, Oid("SELECT HomePhoneContactPoint FROM Staff WHERE Oid = @p0", staff));
			// The two Oids are compared as the strings the queries return.
			Assert.Equal(Common.GetStringFromSql("SELECT Oid FROM ContactPoint WHERE Staff = @p0 AND Description = 'Fax'", staff), Common.GetStringFromSql("SELECT FaxContactPoint FROM Staff WHERE Oid = @p0", staff));
		}

		[Fact]
		public void StandardPayAddedAfterANewFaxIsSetIsSaved()
		{
			MakeStaffInPayGroup("CPSTAFF", new DateTime(2026, 8, 2));
			int staff = Oid("SELECT Oid FROM Staff WHERE Code = 'CPSTAFF'");
			PayStaffEdit edit = new PayStaffEdit();
			edit.DataSet = Payroll.GetPayStaffDataSet(staff);
			edit.Show();
			DataTable points = edit.DataSet.Tables["ContactPoint"];
			// The fax contact point is added only to the window's DataSet, so it has not been
			// saved when it is set as the fax and when the standard line is added.
			points.Rows.Add(points.NewRow().ItemArray);
			DataRow fax = points.Rows[points.Rows.Count - 1];
			fax["Type"] = (int)enumContactPointType.Fax;
			fax["Description"] = "Fax";
			fax["DeliveryAddress"] = "09 333";
			fax["Active"] = true;
			AdminTests.Highlight(edit, "Description", "Fax");
			Find<Veldazo.Button>(edit, "button_Fax").PerformClick();
			ClickMenu(Find<DataGridViewBase>(edit, "dataGridViewBase_PayStandard"), "Add Standard Pay Details");
			PayStandardEdit standard = Opened<PayStandardEdit>();
			Find<PayItemLookUp>(standard, "payItemLookUp1").IntValue = Oid("SELECT Oid FROM PayItem WHERE Code = 'CS'");
			Find<DecimalEdit>(standard, "decimalEdit_Quantity").DecimalValue = 1;
			Find<DecimalEdit>(standard, "decimalEdit_Rate").DecimalValue = 45;
			Accept(standard);
			Accept(edit);
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			// The join through FaxContactPoint must reach the new row's address, which shows the
			// pointer was saved as well as the row.
			Assert.Equal("09 333", Common.GetStringFromSql("SELECT ContactPoint.DeliveryAddress FROM Staff INNER JOIN ContactPoint ON ContactPoint.Oid = Staff.FaxContactPoint WHERE Staff.Oid = @p0", staff));
			Assert.Equal(45m, Convert.ToDecimal(Common.GetStringFromSql("SELECT PayStandard.Rate FROM PayStandard INNER JOIN PayItem ON PayItem.Oid = PayStandard.PayItem WHERE PayStandard.Staff = @p0 AND PayItem.Code = 'CS'", staff)));
		}

		[Fact]
		public void PayManagerSettingsAreSavedAndTheStandardItemsMadeOnce()
		{
			PayManagerEdit edit = new PayManagerEdit();
			edit.Show();
			Find<SwitchEdit>(edit, "switchEdit1").Checked = true;
			// The button is pressed twice, and other tests also call MakeStandardPayItems, so the
			// count of 1 shows that no PAYE item was duplicated.
			Find<Veldazo.Button>(edit, "button_MakeStandardPayItems").PerformClick();
			Find<Veldazo.Button>(edit, "button_MakeStandardPayItems").PerformClick();
			Accept(edit);
			Assert.True(edit.IsDisposed, edit.StatusStripText);
			Assert.True(Payroll.GetPayManagerDR().EmailPayslipsWhenProcessingPays);
			Assert.Equal(1, Oid("SELECT COUNT(*) FROM PayItem WHERE Code = 'PAYE'"));
			// Sets the email flag off again, because the database is shared by the other tests in
			// the collection.
			Common.GetDataTableFromSql("UPDATE PayManager SET EmailPayslipsWhenProcessingPays = 0");
		}
	}
}
