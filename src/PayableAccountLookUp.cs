/*
 * Resolves typed text to one active supplier account Oid, or falls back to a supplier browse
 * window, and also lets the user view a summary of the chosen account or edit it.
 * HandleLeaveWhenTextChanged runs a series of exact and prefix queries and stops at the first one
 * that returns exactly one row. When no query gives a single match it calls HandleBrowse, which
 * opens the browse prefilled from the text. The accepted row comes back through
 * BrowseAcceptCallback. InHandleBrowse and ActiveBrowseForm record the open browse between those
 * two calls.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Look-up of a supplier (payable account): by its code, client account number or entity code,
	/// whole or the start of it, among active suppliers; otherwise the supplier browse.
	/// </summary>
	public class PayableAccountLookUp : LookUp
	{
		public PayableAccountLookUp()
		{
			// The {0} slot receives the account Oid, and the query yields one Description joining
			// account code, entity description and account description with spaces. Each part is
			// coalesced to empty text so that one missing part does not make the whole string
			// null.
			this.SelectStatementFormat = "EXEC sp_executesql N'\r\nSELECT \r\n    coalesce(Account.Code,'''') +'' ''+ coalesce(Entity.Description,'''') +'' ''+ coalesce(Account.Description,'''') as Description \r\nFROM PayableAccount \r\nINNER JOIN Account on Account.Oid = PayableAccount.Oid \r\nLEFT OUTER JOIN Entity on Entity.Oid = Account.MainEntity \r\nWHERE Account.oid = @Oid',N'@Oid int',{0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		public void BrowseAcceptCallback(object callbackObject)
		{
			// The browse window can outlive this control, so a late callback on a disposed control
			// is ignored.
			if (this.IsDisposed)
			{
				return;
			}
			// Cleared before anything can throw, so the control stops counting as browsing even if
			// setting the value fails.
			this.InHandleBrowse = false;
			this.ActiveBrowseForm = null;
			try
			{
				// Any other callback object, including null, leaves the value unchanged and only
				// returns focus.
				PayableAccountDR payableAccountDR = callbackObject as PayableAccountDR;
				if (payableAccountDR != null)
				{
					this.IntValue = payableAccountDR.Oid;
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
			string stringValue = this.textEditCode.Text;
			// Only a single word is looked up directly; text with spaces goes straight to the
			// browse, where it becomes keywords.
			if (!string.IsNullOrEmpty(stringValue) && HelperString.FieldCount(stringValue, ' ') == 1)
			{
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				string select = "SELECT PayableAccount.Oid FROM PayableAccount INNER JOIN Account ON Account.Oid = PayableAccount.Oid"
					+ " LEFT OUTER JOIN Entity ON Entity.Oid = Account.MainEntity WHERE Account.Active = 1 AND ";
				// Tried in order: exact matches before prefix matches, and account fields before
				// entity codes. @p0 is the whole text and @p1 the text plus %, so ABC is tried as
				// Code = 'ABC' and then as Code LIKE 'ABC%'.
				string[] conditions = {
					"Account.Code = @p0", "Account.ClientAccountNo = @p0", "Account.Code LIKE @p1", "Account.ClientAccountNo LIKE @p1",
					"(Entity.Code = @p0 OR Entity.SecondaryCode = @p0)", "(Entity.Code LIKE @p1 OR Entity.SecondaryCode LIKE @p1)" };
				foreach (string condition in conditions)
				{
					DataTable dataTable = commonService.GetDataTableFromSql(select + condition, stringValue, stringValue + "%");
					// A condition returning zero rows or several rows is skipped rather than
					// picking one, so an ambiguous code ends in the browse.
					if (dataTable.Rows.Count == 1)
					{
						this.IntValue = HelperObject.ObjectToInt(dataTable.Rows[0]["Oid"]);
						return;
					}
				}
			}
			// Also reached with empty text, so clearing the field opens the browse.
			this.HandleBrowse();
		}

		public override void HandleViewSummary()
		{
			try
			{
				PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				// Uses the current IntValue, so the summary is for whichever supplier is selected
				// now.
				string html = payableService.GetPayableAccountSummaryHtml(this.IntValue);
				BaseDisplayHtmlForm displayHtmlForm = new BaseDisplayHtmlForm();
				displayHtmlForm.Text = "Payable Account Summary";
				displayHtmlForm.Initialise(html);
				displayHtmlForm.StartPosition = FormStartPosition.CenterScreen;
				displayHtmlForm.Size = new System.Drawing.Size(800, 600);
				displayHtmlForm.ShowDialog();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		public override void HandleBrowse()
		{
			// Set here and cleared again in BrowseAcceptCallback.
			this.InHandleBrowse = true;
			this.Focus();
			PayableAccountBrowse browse = new PayableAccountBrowse();
			browse.InLookup = true;
			// The browse starts limited to active suppliers, which matches the Active = 1 filter
			// of the direct look-up.
			browse.switchEdit_Active.Checked = true;
			string stringValue = this.textEditCode.Text;
			if (!string.IsNullOrEmpty(stringValue))
			{
				// Multi-word text becomes keywords and a single word becomes the code filter; with
				// empty text both filters keep their defaults.
				if (HelperString.FieldCount(stringValue, ' ') > 1)
				{
					browse.upperCaseEdit_Code.Text = "";
					browse.upperCaseEdit_Keywords.Text = stringValue;
				}
				else
				{
					browse.upperCaseEdit_Code.Text = stringValue;
					browse.upperCaseEdit_Keywords.Text = "";
				}
			}
			this.RefreshTextDetails();
			browse.AcceptHandler = new Callback(this.BrowseAcceptCallback);
			browse.CancelHandler = new Callback(this.BrowseCancelCallback);
			// Requires this control to sit on a form that has a ParentForm, since the browse joins
			// that form's MDI parent.
			browse.MdiParent = this.ParentForm.MdiParent;
			browse.MaximiseHeight = true;
			browse.Show();
			// Data is loaded only after the filters above are set, so the first result already
			// reflects them.
			browse.LoadDataSetAndAssignToGrid();
			this.ActiveBrowseForm = browse;
		}

		public void EditCompleteCallback(object callBackObject)
		{
			if (!this.IsDisposed)
			{
				// Refreshes the shown description after the edit form saves.
				ReloadValue();
			}
		}

		public override void HandleEdit()
		{
			try
			{
				PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				// Loads the account for the current IntValue; accepting the edit form comes back
				// through EditCompleteCallback.
				DataSet dataSet = payableService.GetPayableAccountDataSet(true, this.IntValue);
				PayableAccountEdit edit = new PayableAccountEdit();
				edit.MdiParent = this.ParentForm.MdiParent;
				edit.DataSet = dataSet;
				edit.AcceptHandler = new Callback(this.EditCompleteCallback);
				edit.CancelHandler = new Callback(this.BrowseCancelCallback);
				edit.MaximiseHeight = true;
				edit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}
	}
}
