using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Veldazo.Tests
{
	[Collection("Database")]
	public class StartTests
	{
		[Fact]
		public void SignsInAsTheStartUserWithRolesFromTheDatabase()
		{
			ClientApplicationManager manager = ClientApplicationManager.Instance;
			Assert.True(manager.UserOid > 0);
			Assert.True(manager.StaffBranchOid > 0);
			DatabaseManagerDR databaseManagerDR = manager.Factory.GetCommonService().GetDatabaseManagerDR();
			Assert.True(manager.DoesUserContainSecurityRole(databaseManagerDR.BackOfficeAdministratorSecurityRole));
			Assert.Throws<System.Exception>(() => manager.CheckUserContainsSecurityRole(-5));
		}

		/// <summary>
		/// Signed in on a machine whose locale reads dates month first (Debian's C.UTF-8), a date field
		/// tabbed through keeps its date, and 31/05/2026 typed into it is 31 May 2026.
		/// </summary>
		[Fact]
		public void ADateFieldTabbedThroughKeepsItsDateAndReadsTheDayFirst()
		{
			Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
			ClientApplicationManager.Instance.Login(ConfigurationManager.AppSettings["StartUser"]);
			DateEdit date = ScreenDriver.Find<DateEdit>(GeneralLedgerTests.Open<GeneralLedgerTransactionReportEdit>(), "dateEdit_BeginDate");
			date.Value = new DateTime(2026, 12, 1);
			typeof(Control).GetMethod("OnEnter", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(date, new object[] { EventArgs.Empty });
			GeneralLedgerTests.Leave(date);
			Assert.Equal(new DateTime(2026, 12, 1), date.DateTimeValue);
			date.Text = "31/05/2026";
			GeneralLedgerTests.Leave(date);
			Assert.Equal(new DateTime(2026, 5, 31), date.DateTimeValue);
		}

		/// <summary>
		/// Every screen on the main window's menus opens there and stays open: none refuses the
		/// start user or fails while it loads.
		/// </summary>
		[Fact]
		public void EveryMenuScreenOpensInTheMainWindow()
		{
			MainForm main = new MainForm();
			main.Show();
			string[] failed = MainForm.ModuleScreens.Values.SelectMany(screens => screens).Where(name => MainForm.GetScreenType(name) != null).Where(name =>
			{
				Form form = main.OpenScreen(name);
				Application.DoEvents();
				bool opened = form != null && !form.IsDisposed;
				if (opened)
				{
					form.Close();
				}
				return !opened;
			}).Select(name => name + ": " + AdminTests.Field<ToolStripStatusLabel>(main, "statusLabel").Text).ToArray();
			main.Close();
			Assert.True(failed.Length == 0, string.Join("\n", failed));
		}
	}
}
