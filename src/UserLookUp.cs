/*
 * Picks a user record and shows it as "Code Description", fetched by Oid through
 * SelectStatementFormat. When the typed text changes and focus leaves, one word is tried first as
 * an exact active code, then as a code prefix. If neither gives exactly one user, a UserBrowse
 * opens, filtered by code or keywords, and its accept callback sets IntValue. HandleEdit opens
 * UserEdit for the current user and reloads the shown text when it is accepted.
 */
using System;
using System.Data;

namespace Veldazo
{
	public class UserLookUp : LookUp
	{
		public UserLookUp()
			: base()
		{
			// {0} takes the Oid. coalesce keeps a missing code or description from making the
			// whole text null.
			this.SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM [User] WHERE oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			// Cleared first, even when the control was disposed while the browse was open, so the
			// flag never stays set.
			this.InHandleBrowse = false;
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				// A callback object that is not a UserDR leaves the value unchanged but still
				// returns focus.
				UserDR userDR = callbackObject as UserDR;
				if (userDR != null)
				{
					this.IntValue = userDR.Oid;
					this.ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleLeaveWhenTextChanged()
		{
			string code = this.textEditCode.Text;
			// Only text that is a single space-separated field is looked up directly. Text with
			// spaces goes to the browse as keywords.
			if (!string.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataTable dataTable = commonService.GetDataTableFromSql("SELECT Oid FROM [User] WHERE Active=1 AND Code = @p0", code);
				if (dataTable.Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(dataTable.Rows[0]["Oid"]);
					return;
				}
				// A prefix match counts only when it is unique. For example, "AD" matching both
				// ADMIN and ADAM gives two rows and falls through to the browse.
				dataTable = commonService.GetDataTableFromSql("SELECT Oid FROM [User] WHERE Active=1 AND Code like @p0", code + "%");
				if (dataTable.Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(dataTable.Rows[0]["Oid"]);
					return;
				}
			}
			// Reached for empty text, several words, or no single match.
			this.HandleBrowse();
		}

		public override void HandleBrowse()
		{
			// Set before the browse opens and cleared in BrowseAcceptCallback.
			this.InHandleBrowse = true;
			this.Focus();
			UserBrowse browse = new UserBrowse();
			browse.InLookup = true;
			// The browse starts with only active users listed.
			browse.switchEdit_Active.Checked = true;
			string code = this.textEditCode.Text;
			if (!string.IsNullOrEmpty(code))
			{
				if (HelperString.FieldCount(code, ' ') > 1)
				{
					browse.upperCaseEdit_Code.Text = "";
					browse.upperCaseEdit_Keywords.Text = code;
				}
				else
				{
					browse.upperCaseEdit_Code.Text = code;
					browse.upperCaseEdit_Keywords.Text = "";
				}
			}
			browse.AcceptHandler = new Callback(this.BrowseAcceptCallback);
			browse.CancelHandler = new Callback(this.BrowseCancelCallback);
			// The browse opens under the MDI parent of the form holding this control, so the
			// control must sit on an MDI child form.
			browse.MdiParent = this.ParentForm.MdiParent;
			browse.Show();
		}

		public void EditCompleteCallback(object callBackObject)
		{
			if (!this.IsDisposed)
			{
				ReloadValue();
			}
		}

		public override void HandleEdit()
		{
			try
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				UserEdit edit = new UserEdit();
				edit.MdiParent = this.ParentForm.MdiParent;
				edit.DataSet = commonService.GetUserDataSet(true, this.IntValue);
				edit.AcceptHandler = new Callback(this.EditCompleteCallback);
				edit.CancelHandler = new Callback(this.BrowseCancelCallback);
				edit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
	}
}
