namespace Veldazo
{
	/// <summary>
	/// The Receivable module's reads, saves and operations on the database.
	/// </summary>
	public partial class ReceivableService : Service
	{
		public ReceivableService(ServiceFactory factory) : base(factory)
		{
		}
	}
}
