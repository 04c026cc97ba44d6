/*
 * Resolves the text typed into the lookup to an active cash book bank account Oid when the user
 * leaves the field, and falls back to the browse window when that fails. The browse window's
 * accept callback writes the chosen row's Oid back into the lookup. HandleBrowse sets
 * InHandleBrowse before it opens the browse, and BrowseAcceptCallback clears it, so the two always
 * run as a pair. The description shown beside the code is read through SelectStatementFormat, with
 * the Oid filled in.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Picks a cash book bank account by its code (exact, else the one code that starts with the
	/// text), else through the bank account browse.
	/// </summary>
	public class CashBookBankAccountLookUp : LookUp
	{
		public CashBookBankAccountLookUp()
		{
			this.SelectStatementFormat = "SELECT COALESCE(Code, '') + ' ' + COALESCE(Description, '') AS Description FROM CashBookBankAccount WHERE Oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
			this.buttonEdit.Enabled = false;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			// The flag is cleared before the disposed check, so the flag that HandleBrowse set
			// never stays set, even when the lookup has since been disposed.
			this.InHandleBrowse = false;
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				CashBookBankAccountDR dr = callbackObject as CashBookBankAccountDR;
				// A callback object of any other type, or null, leaves the value as it was, but
				// the lookup still takes the focus.
				if (dr != null)
				{
					this.IntValue = dr.Oid;
					this.ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}

		public override void HandleLeaveWhenTextChanged()
		{
			string code = this.textEditCode.Text;
			// Only one-word text is tried as a code, because text with a space goes straight to
			// the browse as keywords. An exact code is tried first, then a prefix. For example,
			// 'CHQ' with codes CHQ1 and CHQ2 finds no exact row and two LIKE rows, so the browse
			// opens.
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

		public override void HandleBrowse()
		{
			this.InHandleBrowse = true;
			this.Focus();
			CashBookBankAccountBrowse window = new CashBookBankAccountBrowse();
			window.InLookup = true;
			string text = this.textEditCode.Text;
			if (!string.IsNullOrEmpty(text))
			{
				if (HelperString.FieldCount(text, ' ') > 1)
				{
					window.upperCaseEdit_Keywords.Text = text;
				}
				else
				{
					window.upperCaseEdit_Code.Text = text;
				}
			}
			window.AcceptHandler = this.BrowseAcceptCallback;
			window.CancelHandler = this.BrowseCancelCallback;
			window.MdiParent = this.ParentForm.MdiParent;
			window.Show();
		}
	}
}
