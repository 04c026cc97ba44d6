using System.Data;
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
	}
}
