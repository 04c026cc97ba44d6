namespace Veldazo
{
	/// <summary>
	/// The PPSR module's reads, saves and operations on the database.
	/// </summary>
	public partial class PPSRService : Service
	{
		public PPSRService(ServiceFactory factory) : base(factory)
		{
		}
	}
}
