/*
 * Resolves the text typed into a lookup control to a currency Oid. When the control is left with
 * changed text, a one-word entry is matched against active codes, first exactly and then as a
 * prefix. Any other outcome opens a currency browse seeded with the text. The browse reports back
 * through BrowseAcceptCallback, which sets IntValue. The edit form, loaded from GetCurrencyDataSet
 * for the current IntValue, reports back through EditCompleteCallback, which rereads the shown
 * text.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Picks a currency by its code (exact, else the one code that starts with the text), else
	/// through the currency browse; edits the one picked.
	/// </summary>
	public class CurrencyLookUp : LookUp
	{
		public CurrencyLookUp()
		{
			// The {0} slot takes the Oid to show. Code and description are joined by a space, and
			// a missing part reads as empty: code "EUR" with no description gives "EUR ".
			this.SelectStatementFormat = "SELECT COALESCE(Code, '') + ' ' + COALESCE(Description, '') AS Description FROM Currency WHERE Oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			// Cleared before the disposed check, so the browse state set in HandleBrowse ends even
			// when the control is already gone.
			this.InHandleBrowse = false;
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				CurrencyDR dr = callbackObject as CurrencyDR;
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
			// Only text with one space-separated field is matched here. "US DOLLAR" has two
			// fields, so it goes straight to the browse and fills its keyword box instead of its
			// code box.
			if (!string.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
			{
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataTable table = service.GetDataTableFromSql("SELECT Oid FROM [Currency] WHERE Active = 1 AND Code = @p0", code);
				// An exact code that matches no rows, or several, falls back to a prefix search.
				// That search must then hit exactly one active code: "EU" finds "EUR" only if no
				// other active code starts with "EU".
				if (table.Rows.Count != 1)
				{
					table = service.GetDataTableFromSql("SELECT Oid FROM [Currency] WHERE Active = 1 AND Code LIKE @p0", code + "%");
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
			CurrencyBrowse window = new CurrencyBrowse();
			window.InLookup = true;
			window.switchEdit_Active.Checked = true;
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

		public void EditCompleteCallback(object callBackObject)
		{
			if (!this.IsDisposed)
			{
				// reading the value again shows the edited description
				ReloadValue();
			}
		}

		public override void HandleEdit()
		{
			try
			{
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				CurrencyEdit windowEdit = new CurrencyEdit();
				windowEdit.MdiParent = this.ParentForm.MdiParent;
				windowEdit.DataSet = service.GetCurrencyDataSet(this.IntValue);
				windowEdit.AcceptHandler = this.EditCompleteCallback;
				windowEdit.CancelHandler = this.BrowseCancelCallback;
				windowEdit.Show();
			}
			catch (Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}
	}
}
