namespace Veldazo
{
	public partial class ClientApplicationManager
	{
		/// <summary>
		/// The payables settings row, read afresh from the database.
		/// </summary>
		public PayableManagerDR PayableManagerDR
		{
			get { return this.Factory.GetPayableService().GetPayableManagerDR(); }
		}
	}
}
