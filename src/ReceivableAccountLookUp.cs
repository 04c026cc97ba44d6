/*
 * A lookup control that turns what the user types into a receivable account Oid, held in IntValue.
 * When focus leaves with changed single-word text, HandleLeaveWhenTextChanged runs a fixed chain
 * of queries and keeps the first one that returns exactly one active account. If none does,
 * HandleBrowse opens a browse form filled in from the text, and the browse form reports the pick
 * through BrowseAcceptCallback. HandleEdit and HandleViewSummary open forms for the current
 * IntValue. CheckAndDisplayInternalNotesAndCreditLimit warns about notes, credit exposure and
 * stopped accounts, and lastDisplayDateTime spaces these warnings at least half a second apart.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// Summary description for ReceivableAccountLookUp.
	/// </summary>
	public class ReceivableAccountLookUp : LookUp
	{
		#region Constructor

		public ReceivableAccountLookUp()
		{
			// The {0} placeholder takes the account Oid. Quotes inside the statement are doubled
			// because the whole query is itself an N'...' literal passed to sp_executesql.
			this.SelectStatementFormat = "EXEC sp_executesql N'\r\nSELECT \r\n    coalesce(Account.Code,'''') +'' ''+ coalesce(Entity.Description,'''') +'' ''+ coalesce(Account.Description,'''') as Description \r\nFROM ReceivableAccount \r\nINNER JOIN Account on Account.Oid = ReceivableAccount.Oid \r\nLEFT OUTER JOIN Entity on Entity.Oid = Account.MainEntity \r\nWHERE Account.oid = @Oid',N'@Oid int',{0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		#endregion

		#region lastDisplayDateTime - prevent msg certain scenarios

		/// <summary>
		/// Starts at MinValue so the first credit check is never suppressed; it is updated after
		/// every check that gets past the half-second guard.
		/// </summary>
		private DateTime lastDisplayDateTime = System.DateTime.MinValue;

		#endregion

		#region BrowseAcceptCallback

		/// <summary>
		/// The browse form is shown modeless, so this may run after the lookup has been disposed;
		/// the early return then leaves every flag untouched.
		/// </summary>
		public void BrowseAcceptCallback(object callbackObject)
		{
			if (this.IsDisposed)		{		return;	}
			this.InHandleBrowse = false;
			this.ActiveBrowseForm = null;
			try
			{
				ReceivableAccountDR receivableAccountDR = callbackObject as ReceivableAccountDR;
				if (receivableAccountDR != null)
				{	// an item was selected
					// Setting IntValue is what stores the chosen account; no text matching is
					// involved on this path.
					this.IntValue = receivableAccountDR.Oid;
					this.ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch(Exception ex)
			{
				// A failure here goes to the status strip and is not thrown back to the browse
				// form.
				this.StatusStripText = ex.Message;
			}
		}

		#endregion

		#region HandleLeaveWhenTextChanged

		public override void HandleLeaveWhenTextChanged()
		{
			string stringValue = this.textEditCode.Text;
			// Empty or multi-word text skips all queries and goes straight to the browse form.
			if (!string.IsNullOrEmpty(stringValue)
				&& HelperString.FieldCount(stringValue, ' ') == 1)
			{	// Assume the user has typed a code or part of a code or partial text also try search code / client account number
				string safeString = HelperString.SqlSafe(stringValue);
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet dataSet;

				ReceivableManagerDR manDR = ClientApplicationManager.Instance.ReceivableManagerDR;

				// sql1 deliberately leaves the sp_executesql statement literal open. Every query
				// below appends a suffix that closes it with ' and then declares and supplies
				// @Code, so sql1 must never be run as it stands.
				string sql1 = "EXEC sp_executesql N'SELECT ReceivableAccount.Oid FROM ReceivableAccount ";
				sql1 += " INNER JOIN Account on Account.Oid = ReceivableAccount.Oid ";
				sql1 += " INNER JOIN Entity on Entity.Oid = Account.MainEntity ";
				sql1 += " WHERE Account.OID is not null AND Account.Active=1 ";
				// The company and branch filters apply only when the manager setting is on and the
				// staff Oid is non-zero. A zero Oid means no restriction.
				if (manDR.ReceivableAccountSelectionDefaultCompany
					&&	ClientApplicationManager.Instance.StaffCompanyOid != 0)
				{
					sql1 += " AND Account.Company = " + ClientApplicationManager.Instance.StaffCompanyOid;
				}
				if (manDR.ReceivableAccountSelectionDefaultBranch
					&&	ClientApplicationManager.Instance.StaffBranchOid != 0)
				{
					sql1 += " AND Account.Branch = " + ClientApplicationManager.Instance.StaffBranchOid;
				}

				dataSet = commonService.GetDataSetFromSql(sql1 + string.Format(" AND Account.Code = @Code',N'@Code nvarchar({0})', @Code = N'{1}'", safeString.Length, safeString));
				// Only a single hit counts as a match. For example, typing "AB" when both AB1 and
				// AB2 exist gives 2 rows, so the search moves on to the next query.
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
					return;
				}

				dataSet = commonService.GetDataSetFromSql(sql1 + string.Format(" AND Account.ClientAccountNo = @Code',N'@Code nvarchar({0})', @Code = N'{1}'", safeString.Length, safeString));
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
					return;
				}

				// The LIKE queries add a trailing % to the text, so the declared nvarchar length
				// is one more than the text. "AB1" becomes nvarchar(4) holding "AB1%".
				dataSet = commonService.GetDataSetFromSql(sql1 + string.Format(" AND Account.Code LIKE @Code',N'@Code nvarchar({0})', @Code = N'{1}'", safeString.Length + 1, safeString + "%"));
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
					return;
				}

				dataSet = commonService.GetDataSetFromSql(sql1 + string.Format(" AND Account.ClientAccountNo LIKE @Code',N'@Code nvarchar({0})', @Code = N'{1}'", safeString.Length + 1, safeString + "%"));
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
					return;
				}

				// must be unique, can have repeated code with banks                
				string sql3 = sql1;
				// Compared with the exact account-code and client-number queries above, this
				// searches the main entity's code or secondary code.
				sql3 += string.Format("\r\n AND (Entity.Code = @Code OR Entity.SecondaryCode = @Code)',N'@Code nvarchar({0})', @Code = N'{1}'", safeString.Length, safeString);
				DataTable dataTable = commonService.GetDataTableFromSql(sql3);
				if (dataTable.Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(dataTable.Rows[0]["Oid"]);
					return;
				}

				string sql4 = sql1;
				sql4 += string.Format("\r\n AND (Entity.Code like @Code OR Entity.SecondaryCode like @Code)',N'@Code nvarchar({0})', @Code = N'{1}'", safeString.Length + 1, safeString + "%");
				dataTable = commonService.GetDataTableFromSql(sql4);
				if (dataTable.Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(dataTable.Rows[0]["Oid"]);
					return;
				}
			}

			// Reached for empty text, multi-word text, or when every query above found zero or
			// several accounts.
			this.HandleBrowse();
		}

		#endregion

		#region HandleViewSummary

		public override void HandleViewSummary()
		{
			try
			{
				// Uses the current IntValue as it stands, even if it is 0.
				int receivableAccountOid = this.IntValue;
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				string html = receivableService.GetReceivableAccountSummaryHtml(receivableAccountOid);
				BaseDisplayHtmlForm edit = new BaseDisplayHtmlForm();
				edit.Text = "Receivable Account Summary";
				edit.Initialise(html);
				edit.StartPosition = FormStartPosition.CenterScreen;
				edit.Size = new System.Drawing.Size(800, 600);
				// Shown modally, so the lookup waits until the summary window is closed.
				edit.ShowDialog();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		#endregion

		#region HandleBrowse

		public override void HandleBrowse()
		{
			// Set before the form opens and cleared in BrowseAcceptCallback.
			this.InHandleBrowse = true;
			this.Focus();	// move focus to the control, just in case
			ReceivableAccountBrowse browse = new ReceivableAccountBrowse();
			browse.InLookup = true;

			ReceivableManagerDR receivableManagerDR = ClientApplicationManager.Instance.ReceivableManagerDR;
			if (receivableManagerDR.ReceivableAccountSelectionDefaultCompany)
			{
				// Unlike the typed-text search, this assigns the staff company or branch even when
				// that Oid is 0.
				browse.companyLookUp1.IntValue = ClientApplicationManager.Instance.StaffCompanyOid;
			}
			if (receivableManagerDR.ReceivableAccountSelectionDefaultBranch)
			{
				browse.branchLookUp1.IntValue = ClientApplicationManager.Instance.StaffBranchOid;
			}
			if (receivableManagerDR.ReceivableAccountSelectionAlsoShowDefaultCompany)
			{
				browse.switchEdit_AlsoShowMainCompany.Checked = true;
			}

			browse.switchEdit_Active.Checked = true;
			string stringValue = this.textEditCode.Text;
			if (!string.IsNullOrEmpty(stringValue))
			{
				// Text with several space-separated words is sent to the keywords box, and a
				// single word goes to the code box.
				if (HelperString.FieldCount(stringValue, ' ') > 1)
				{	// Assume they were searching text keywords, because there is more than 1 field
					browse.upperCaseEdit_Code.Text = "";
					browse.generalTextEdit_Keywords.Text = this.textEditCode.Text;
				}
				else
				{
					browse.upperCaseEdit_Code.Text = this.textEditCode.Text;	// in case a word or letters were typed
					browse.generalTextEdit_Keywords.Text = "";
				}
			}

			// Refreshes this control's text details before the browse form takes over.
			this.RefreshTextDetails();	// refreshes for new data settings

			browse.AcceptHandler = new Callback(this.BrowseAcceptCallback);
			browse.CancelHandler = new Callback(this.BrowseCancelCallback);
			// The browse form is added to the same MDI parent as the form that hosts this control.
			browse.MdiParent = this.ParentForm.MdiParent;
			browse.MaximiseHeight = true;
			browse.Show();
            
			// Data is loaded after Show, once every filter above has been set; ActiveBrowseForm is
			// recorded last and cleared again by BrowseAcceptCallback.
			browse.LoadDataSetAndAssignToGrid();
			this.ActiveBrowseForm = browse;
		}

		#endregion

		#region EditCompleteCallback

		public void EditCompleteCallback(object callBackObject)
		{
			if (!this.IsDisposed)
			{
				// Reassign the same oid
				ReloadValue();
			}
		}

		#endregion

		#region HandleEdit

		/// <summary>
		/// The edit form is modeless. Accepting reloads this control's value through
		/// EditCompleteCallback, and cancelling goes through BrowseCancelCallback.
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
				int intValue = this.IntValue;
				ReceivableService receivableService = ClientApplicationManager.Instance.Factory.GetReceivableService();
				DataSet dataSet = receivableService.GetReceivableAccountDataSet(true, intValue, true, true);
				ReceivableAccountEdit edit = new ReceivableAccountEdit();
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

		#endregion
		
		#region CheckAndDisplayInternalNotesAndCreditLimit

		/// <summary>
		/// Returns null when no account is selected or when a warning was checked less than 500 ms
		/// ago. Otherwise it loads the account, may show a message box, and returns the account
		/// row.
		/// </summary>
		public AccountDR CheckAndDisplayInternalNotesAndCreditLimit()
		{
			int intValue = this.IntValue;
			if (intValue == 0)
			{
				return null;
			}
			// Prevent msg when controls have moved about, first check a 1/2 second to see if lost focus
			if (DateTime.Now.AddMilliseconds(-500) < this.lastDisplayDateTime)
			{
				// The half-second guard stops repeated warnings when focus moves around between
				// controls.
				return null;
			}
			string str = "";
			MessageBoxIcon icon = MessageBoxIcon.Asterisk;
			string caption = "";
			AccountService accountService = Factory.GetAccountService();
			DataSet dataSet = accountService.GetAccountDataSet(intValue);
			AccountDR accountDR = new AccountDR(dataSet);
			if (!string.IsNullOrEmpty(accountDR.InternalNotes))
			{
				str = HelperString.AddLine(str, "Internal Notes");
				str = HelperString.AddLine(str, accountDR.InternalNotes);
				str = HelperString.AddLine(str, " ");
			}

			decimal suppliedNotYetInvoicedAmount;
			decimal notYetSuppliedAmount;
			DataTable dataTable;

			if (accountDR.CreditLimit != 0/* Please NOTE: Credit Limit only applies to Receivable Type */)
			{
				suppliedNotYetInvoicedAmount = 0;
				notYetSuppliedAmount = 0;
				// Without a credit details row, both outstanding amounts stay at 0.
				dataTable = accountService.GetAccountCreditDetails(accountDR.Oid);
				if (dataTable != null && dataTable.Rows.Count > 0)
				{
					suppliedNotYetInvoicedAmount = HelperObject.ObjectToDecimal(dataTable.Rows[0]["SuppliedNotYetInvoicedAmount"]);
					notYetSuppliedAmount = HelperObject.ObjectToDecimal(dataTable.Rows[0]["NotYetSuppliedAmount"]);
				}

				// Exposure is the balance plus both outstanding amounts. For example, 800 + 150 +
				// 100 = 1050 exceeds a limit of 1000 and triggers the warning, while a limit of 0
				// skips the check entirely.
				if (accountDR.Balance + suppliedNotYetInvoicedAmount + notYetSuppliedAmount > accountDR.CreditLimit)
				{
					caption += "Credit Limit Exceeded ";
					icon = MessageBoxIcon.Exclamation;
					str = HelperString.AddLine(str, "Credit Limit " + accountDR.CreditLimit.ToString("n2"));
					str = HelperString.AddLine(str, "Balance " + accountDR.Balance.ToString("n2"));
					str = HelperString.AddLine(str, "Supplied, Not Yet Invoiced (incl.)" + suppliedNotYetInvoicedAmount.ToString("n2"));
					str = HelperString.AddLine(str, "Not Yet Supplied (incl.)" + notYetSuppliedAmount.ToString("n2"));
					str = HelperString.AddLine(str, "Use F3 from Receivable Account Lookup for a full summary");
					str = HelperString.AddLine(str, " ");
				}
			}

			if (accountDR.AccountStopped)
			{
				caption = HelperString.AddWithComma(caption, "Account STOPPED");
				// Hand replaces any Exclamation icon set above, and the caption gets "Account
				// STOPPED" added to any credit-limit caption.
				icon = MessageBoxIcon.Hand;
				str = HelperString.AddLine(str, "Account STOPPED");
				str = HelperString.AddLine(str, "This account has been stopped.  Only receipts to be entered");
				str = HelperString.AddLine(str, " ");
			}

			// No message is shown when there are no notes, no limit breach and the account is not
			// stopped.
			if (!string.IsNullOrEmpty(str))
			{
				MessageBox.Show(str, caption, MessageBoxButtons.OK, icon);
			}

			// The timestamp is updated even when no message was shown.
			this.lastDisplayDateTime = System.DateTime.Now;
			return accountDR;
		}
		#endregion
	}
}
