namespace Veldazo
{
	/// <summary>
	/// The Account module's reads, saves and operations on the database.
	/// </summary>
	public partial class AccountService : Service
	{
		public AccountService(ServiceFactory factory) : base(factory)
		{
		}
	}
}
