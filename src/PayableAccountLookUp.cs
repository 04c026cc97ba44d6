namespace Veldazo
{
	/// <summary>
	/// Look-up of a supplier (payable account), shown by its code and main entity.
	/// </summary>
	public class PayableAccountLookUp : LookUp
	{
		public PayableAccountLookUp()
		{
			this.SelectStatementFormat = "SELECT COALESCE(Account.Code, '') + ' ' + COALESCE(Entity.Description, '') AS Description FROM PayableAccount"
				+ " INNER JOIN Account ON Account.Oid = PayableAccount.Oid LEFT JOIN Entity ON Entity.Oid = Account.MainEntity WHERE Account.Oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}
	}
}
