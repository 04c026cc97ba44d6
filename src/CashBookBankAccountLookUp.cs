using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Picks a cash book bank account by its code (exact, else the one active code that starts with the text).
	/// </summary>
	public class CashBookBankAccountLookUp : LookUp
	{
		public CashBookBankAccountLookUp()
		{
			this.SelectStatementFormat = "SELECT COALESCE(Code, '') + ' ' + COALESCE(Description, '') AS Description FROM [CashBookBankAccount] WHERE Oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		public override void HandleLeaveWhenTextChanged()
		{
			string code = this.textEditCode.Text;
			if (!string.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
			{
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataTable table = service.GetDataTableFromSql("SELECT Oid FROM [CashBookBankAccount] WHERE Active = 1 AND Code = @p0", code);
				if (table.Rows.Count != 1)
				{
					table = service.GetDataTableFromSql("SELECT Oid FROM [CashBookBankAccount] WHERE Active = 1 AND Code LIKE @p0", code + "%");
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
