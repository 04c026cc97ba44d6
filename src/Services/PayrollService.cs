namespace Veldazo
{
	/// <summary>
	/// The Payroll module's reads, saves and operations on the database.
	/// </summary>
	public partial class PayrollService : Service
	{
		public PayrollService(ServiceFactory factory) : base(factory)
		{
		}
	}
}
