namespace Veldazo
{
	/// <summary>
	/// The GarleRix module's reads, saves and operations on the database.
	/// </summary>
	public partial class GarleRixService : Service
	{
		public GarleRixService(ServiceFactory factory) : base(factory)
		{
		}
	}
}
