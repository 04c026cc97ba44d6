using System;
using System.Data;
using System.Windows.Forms;
using Xunit;
using static Veldazo.Tests.ScreenDriver;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public class PayrollTests
	{
		private static readonly CommonService Common = ClientApplicationManager.Instance.Factory.GetCommonService();
		private static readonly PayrollService Payroll = ClientApplicationManager.Instance.Factory.GetPayrollService();

		private static DataTable Rows(Form browse, string grid = "dataGridViewBase1")
		{
			return (DataTable)Find<DataGridViewBase>(browse, grid).DataSource;
		}

		private static int Oid(string sql, params object[] values)
		{
			return Convert.ToInt32(Common.GetStringFromSql(sql, values));
		}

		/// <summary>
		/// A weekly pay group with one staff member on 40 hours at 25.00, KiwiSaver 3% (employer 3%),
		/// PAYE on code M and the net paid out; the standard pay items made by the pay manager's job.
		/// </summary>
		private static int MakeStaffInPayGroup(string code, DateTime periodEnd)
		{
			Payroll.MakeStandardPayItems();
			Common.GetDataTableFromSql("INSERT INTO PayGroup (Code, Description, Active, Frequency, NextPeriodEndDate, NextPayDate) VALUES (@p0, @p1, 1, @p2, @p3, @p4)",
				code, "Weekly " + code, (int)enumFrequency.Weekly, periodEnd, periodEnd.AddDays(3));
			int group = Oid("SELECT Oid FROM PayGroup WHERE Code = @p0", code);
			Common.GetDataTableFromSql("INSERT INTO Staff (Code, Description, Branch, Active, PayGroup, PayStandardRate, PayStandardUnitsPerDay, PayApprovalStaff) "
				+ "VALUES (@p0, @p1, 1, 1, @p2, 25, 8, 1)", code, "Staff " + code, group);
			int staff = Oid("SELECT Oid FROM Staff WHERE Code = @p0", code);
			foreach (string[] standard in new string[][] { new[] { "ORD", "40", "0", "0", "" }, new[] { "PAYE", "0", "0", "0", "M" },
				new[] { "KS", "0", "3", "3", "" }, new[] { "NET", "0", "0", "0", "" } })
			{
				Common.GetDataTableFromSql("INSERT INTO PayStandard (Staff, PayItem, Quantity, Rate, SecondaryRate, Reference) SELECT @p0, Oid, @p1, @p2, @p3, @p4 FROM PayItem WHERE Code = @p5",
					staff, decimal.Parse(standard[1]), decimal.Parse(standard[2]), decimal.Parse(standard[3]), standard[4], standard[0]);
			}
			return group;
		}

		[Fact]
		public void PayGroupIsAddedFoundAndEdited()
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
			Enter(edit, "nameEdit_Description", "");
			Accept(edit);
			Assert.False(edit.IsDisposed);
			Assert.Equal("Pay group description must be entered", edit.StatusStripText);
			edit.FormCloseRequestBy = BaseForm.enumFormCloseRequestedBy.ProgramMustClose;
			edit.Close();
			browse.Close();
		}

		[Fact]
		public void CreatePayMakesEachStaffMembersPayFromTheStandardPayAndWorksItOut()
		{
			DateTime periodEnd = new DateTime(2026, 7, 5);
			int group = MakeStaffInPayGroup("WKCREATE", periodEnd);
			PayCreatePayForm form = new PayCreatePayForm();
			form.Show();
			Find<PayGroupLookUp>(form, "payGroupLookUp1").IntValue = group;
			Accept(form);
			form.Close();

			DataTable pays = Common.GetDataTableFromSql("SELECT PayDetail.* FROM PayDetail INNER JOIN Staff ON Staff.Oid = PayDetail.Staff WHERE Staff.Code = 'WKCREATE'");
			Assert.Single(pays.Rows);
			PayDetailDR pay = new PayDetailDR(pays.Rows[0]);
			Assert.Equal(periodEnd, pay.PeriodEndDate);
			// 40 hours at 25.00; PAYE on 1,000 a week (52,000 a year) by the brackets plus 1.6% levy
			Assert.Equal(1000m, pay.GrossTaxable);
			decimal tax = Math.Round((15600m * 0.105m + (52000m - 15600m) * 0.175m) / 52, 2, MidpointRounding.AwayFromZero);
			Assert.Equal(tax + 16m, pay.Paye);
			Assert.Equal(30m, pay.EmployeeKiwiSaver);
			Assert.Equal(1000m - tax - 16m - 30m, pay.NetPay);
			Assert.Equal(40m, pay.StandardUnitsInPay);
			// the group moves on to its next week
			Assert.Equal(periodEnd.AddDays(7), new PayGroupDR(Payroll.GetPayGroupDataSet(group)).NextPeriodEndDate);
		}
	}
}
