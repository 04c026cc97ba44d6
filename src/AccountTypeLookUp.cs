/*
 * Resolves what the user types to an AccountType oid, and opens a browse window when the text
 * doesn't pin down one row. On leaving the field, HandleLeaveWhenTextChanged tries the text as a
 * code and falls back to HandleBrowse. HandleBrowse chooses the payable or receivable browse,
 * preloads its filters and shows it without blocking. The picked row then comes back through
 * BrowseAcceptCallback. InHandleBrowse is set true when the browse opens and cleared when the
 * accept callback runs.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Looks up an account type of either ledger: a code finds it, otherwise the receivable (or,
	/// for a payable type, the payable) account type browse opens.
	/// </summary>
	public class AccountTypeLookUp : LookUp
	{
		public AccountTypeLookUp()
		{
			// The {0} placeholder takes an oid. Coalesce keeps a null Code or Description from
			// turning the whole concatenated text null.
			this.SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM AccountType WHERE oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			this.InHandleBrowse = false;
			// The lookup may have closed while the browse was open, so a late callback must not
			// touch the disposed control.
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				VeldazoDR accountTypeDR = callbackObject as VeldazoDR;
				// If the callback object is null or not a VeldazoDR, the current value is kept,
				// but focus still returns.
				if (accountTypeDR != null)
				{
					this.IntValue = accountTypeDR.Oid;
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
			string text = this.textEditCode.Text;
			// Only single-word text is tried as a code; empty or multi-word text goes straight to
			// the browse.
			if (!string.IsNullOrEmpty(text) && HelperString.FieldCount(text, ' ') == 1)
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// Exact match is tried first, then prefix, and each needs exactly one active row.
				// Say codes SAL and SALES both exist: "SAL" resolves to SAL by the exact pass.
				// "SA" matches two rows, so both passes fail and the browse opens.
				foreach (string condition in new string[] { "Code = @p0", "Code like @p0 + '%'" })
				{
					DataTable found = commonService.GetDataTableFromSql("SELECT Oid FROM [AccountType] WHERE Active=1 AND " + condition, text);
					if (found.Rows.Count == 1)
					{
						this.IntValue = HelperObject.ObjectToInt(found.Rows[0]["Oid"]);
						return;
					}
				}
			}
			this.HandleBrowse();
		}

		public override void HandleBrowse()
		{
			this.InHandleBrowse = true;
			this.Focus();
			CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
			// Without a current value (0) the receivable browse always opens.
			bool payable = this.IntValue != 0 && commonService.GetDataTableFromSql("SELECT Oid FROM PayableAccountType WHERE Oid = @p0", this.IntValue).Rows.Count == 1;
			string text = this.textEditCode.Text;
			// More than one space-separated word goes into the Keywords filter, otherwise the text
			// goes into Code.
			bool keywords = !string.IsNullOrEmpty(text) && HelperString.FieldCount(text, ' ') > 1;
			BaseBrowseForm browseWindow;
			if (payable)
			{
				PayableAccountTypeBrowse payableBrowse = new PayableAccountTypeBrowse();
				payableBrowse.switchEdit_Active.Checked = true;
				payableBrowse.upperCaseEdit_Code.Text = keywords ? "" : text;
				payableBrowse.upperCaseEdit_Keywords.Text = keywords ? text : "";
				browseWindow = payableBrowse;
			}
			else
			{
				ReceivableAccountTypeBrowse receivableBrowse = new ReceivableAccountTypeBrowse();
				receivableBrowse.switchEdit_Active.Checked = true;
				receivableBrowse.upperCaseEdit_Code.Text = keywords ? "" : text;
				receivableBrowse.upperCaseEdit_Keywords.Text = keywords ? text : "";
				browseWindow = receivableBrowse;
			}
			browseWindow.InLookup = true;
			browseWindow.AcceptHandler = new Callback(this.BrowseAcceptCallback);
			browseWindow.CancelHandler = new Callback(this.BrowseCancelCallback);
			// The browse opens as an MDI child of the lookup's parent form, so the lookup must sit
			// on a form with a ParentForm.
			browseWindow.MdiParent = this.ParentForm.MdiParent;
			browseWindow.Show();
		}
	}
}
