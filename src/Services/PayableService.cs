namespace Veldazo
{
	/// <summary>
	/// The Payable module's reads, saves and operations on the database.
	/// </summary>
	public partial class PayableService : Service
	{
		public PayableService(ServiceFactory factory) : base(factory)
		{
		}
	}
}
