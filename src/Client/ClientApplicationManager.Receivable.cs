namespace Veldazo
{
	public partial class ClientApplicationManager
	{
		/// <summary>
		/// The Receivable module's settings row, read fresh from the database.
		/// </summary>
		public ReceivableManagerDR ReceivableManagerDR
		{
			get { return this.Factory.GetReceivableService().GetReceivableManagerDR(); }
		}
	}
}
