namespace Veldazo
{
	/// <summary>
	/// The CashBook module's reads, saves and operations on the database.
	/// </summary>
	public partial class CashBookService : Service
	{
		public CashBookService(ServiceFactory factory) : base(factory)
		{
		}
	}
}
