namespace Veldazo
{
	/// <summary>
	/// The Stock module's reads, saves and operations on the database.
	/// </summary>
	public partial class StockService : Service
	{
		public StockService(ServiceFactory factory) : base(factory)
		{
		}
	}
}
