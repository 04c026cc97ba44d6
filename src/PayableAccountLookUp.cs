using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Picks a supplier (payable account) by its account code (exact, else the one active code that
	/// starts with the text).
	/// </summary>
	public class PayableAccountLookUp : LookUp
	{
		public PayableAccountLookUp()
		{
			this.SelectStatementFormat = "SELECT COALESCE(Account.Code, '') + ' ' + COALESCE(Account.Description, '') AS Description FROM PayableAccount INNER JOIN Account ON Account.Oid = PayableAccount.Oid WHERE Account.Oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		public override void HandleLeaveWhenTextChanged()
		{
			string code = this.textEditCode.Text;
			if (!string.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
			{
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				string select = "SELECT Account.Oid FROM PayableAccount INNER JOIN Account ON Account.Oid = PayableAccount.Oid WHERE Account.Active = 1 AND Account.Code ";
				DataTable table = service.GetDataTableFromSql(select + "= @p0", code);
				if (table.Rows.Count != 1)
				{
					table = service.GetDataTableFromSql(select + "LIKE @p0", code + "%");
				}
				if (table.Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(table.Rows[0]["Oid"]);
					return;
				}
			}
			this.HandleBrowse();
		}
	}
}
