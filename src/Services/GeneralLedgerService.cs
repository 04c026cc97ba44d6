namespace Veldazo
{
	/// <summary>
	/// The GeneralLedger module's reads, saves and operations on the database.
	/// </summary>
	public partial class GeneralLedgerService : Service
	{
		public GeneralLedgerService(ServiceFactory factory) : base(factory)
		{
		}
	}
}
