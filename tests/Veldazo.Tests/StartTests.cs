using System.Data;
using System.Linq;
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
