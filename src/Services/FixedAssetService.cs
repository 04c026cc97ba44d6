namespace Veldazo
{
	/// <summary>
	/// The FixedAsset module's reads, saves and operations on the database.
	/// </summary>
	public partial class FixedAssetService : Service
	{
		public FixedAssetService(ServiceFactory factory) : base(factory)
		{
		}
	}
}
