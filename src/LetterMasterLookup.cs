/*
 * Lets the user pick a letter master by typing its code or by searching in the letter master
 * browse window, and opens the chosen record for editing. On leaving the code box, a single-word
 * entry is matched first against active codes exactly, then as a prefix, and is taken only when
 * exactly one active record matches. Any other entry opens the browse window, and the browse
 * window's accept callback sets the chosen Oid. After an edit is accepted, the value is read again
 * so the shown code and description are current.
 */
using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	/// Picks a letter master by its code (exact, else the one code that starts with the text), else
	/// through the letter master browse; edits the one picked.
	/// </summary>
	public class LetterMasterLookup : LookUp
	{
		public LetterMasterLookup()
		{
			// The text shown for a chosen record is its code and description joined by a space,
			// with a null part treated as an empty string.
			this.SelectStatementFormat = "SELECT COALESCE(Code, '') + ' ' + COALESCE(Description, '') AS Description FROM LetterMaster WHERE Oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			// Cleared before the disposed check, so the flag never stays set when the browse
			// returns after the control has gone.
			this.InHandleBrowse = false;
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				LetterMasterDR dr = callbackObject as LetterMasterDR;
				// A callback object of any other type leaves the value unchanged, but focus still
				// returns here.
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

		/// <summary>
		/// For example, "AB" is tried as Code = 'AB'; if that does not give exactly one active row,
		/// Code LIKE 'AB%' is tried; one row sets the value, while zero or several fall through to
		/// the browse. Empty text or text with more than one field goes straight to the browse.
		/// </summary>
		public override void HandleLeaveWhenTextChanged()
		{
			string code = this.textEditCode.Text;
			if (!string.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
			{
				CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataTable table = service.GetDataTableFromSql("SELECT Oid FROM [LetterMaster] WHERE Active = 1 AND Code = @p0", code);
				if (table.Rows.Count != 1)
				{
					table = service.GetDataTableFromSql("SELECT Oid FROM [LetterMaster] WHERE Active = 1 AND Code LIKE @p0", code + "%");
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
			// Set before the window opens; BrowseAcceptCallback clears it.
			this.InHandleBrowse = true;
			this.Focus();
			LetterMasterBrowse window = new LetterMasterBrowse();
			window.InLookup = true;
			// The browse starts filtered to active records, like the type-ahead queries above.
			window.switchEdit_Active.Checked = true;
			string text = this.textEditCode.Text;
			if (!string.IsNullOrEmpty(text))
			{
				// Text with several fields becomes browse keywords, and a single field becomes the
				// code filter.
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
				LetterMasterEdit windowEdit = new LetterMasterEdit();
				windowEdit.MdiParent = this.ParentForm.MdiParent;
				// Loads the record for the current IntValue; any failure here, including a missing
				// parent form, only sets the status text.
				windowEdit.DataSet = service.GetLetterMasterDataSet(this.IntValue);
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
