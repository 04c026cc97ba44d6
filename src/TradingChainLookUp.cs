/*
 * A lookup control that turns typed text into a trading chain Oid held in IntValue. When focus
 * leaves with changed single-word text, it tries an exact code match and then a code-prefix match
 * among active chains, and keeps a result only when exactly one row comes back. Otherwise
 * HandleBrowse opens a modeless browse form filled in from the text, and the pick comes back
 * through BrowseAcceptCallback. HandleEdit opens the current chain for editing and reloads the
 * value once the edit is accepted.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace Veldazo
{
	/// <summary>
	/// Summary description for TradingChainLookUp.
	/// </summary>
	public class TradingChainLookUp : LookUp
	{
		#region Constructor

		public TradingChainLookUp()
		{
			// The {0} placeholder takes the Oid directly in this plain SELECT.
			this.SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM TradingChain WHERE oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		#endregion

		#region BrowseAcceptCallback

		public void BrowseAcceptCallback(object callbackObject)
		{
			// InHandleBrowse is cleared before the disposed check, so it is reset even when the
			// control is already gone.
			this.InHandleBrowse = false;
			if (this.IsDisposed)
			{
				return;
			}
			try
			{
				TradingChainDR tradingChainDR = callbackObject as TradingChainDR;
				if (tradingChainDR != null)
				{	// an item was selected
					this.IntValue = tradingChainDR.Oid;
					// Runs only when an item was actually returned; a null callback object just
					// moves focus back to the control.
					this.ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		#endregion

		#region HandleLeaveWhenTextChanged

		public override void HandleLeaveWhenTextChanged()
		{
			string stringValue = this.textEditCode.Text;
			// Empty or multi-word text skips both queries and goes straight to browsing.
			if (!string.IsNullOrEmpty(stringValue)
				&& HelperString.FieldCount(stringValue, ' ') == 1)
			{	// Assume the user has typed a code or part of a code also try search text
				string safeString = HelperString.SqlSafe(stringValue);
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The text is placed inside quotes in the query. Only a single active chain is
				// accepted, and zero or several rows fall through to the prefix query.
				DataSet dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [TradingChain] WHERE Active=1 AND Code = '" + safeString + "' ");
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
					return;
				}
				// The prefix search succeeds only when exactly one active code starts with the
				// text. For example, "NO" matching both NORTH and NOVA falls through to the browse
				// form.
				dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [TradingChain] WHERE Active=1 AND Code like '" + safeString + "%' ");
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					this.IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
					return;
				}
			}
			this.HandleBrowse();
		}

		#endregion

		#region HandleBrowse

		public override void HandleBrowse()
		{
			this.InHandleBrowse = true;
			this.Focus();	// move focus to the control, just in case
			TradingChainBrowse browse = new TradingChainBrowse();
			browse.InLookup = true;
			// The browse form always opens filtered to active chains.
			browse.switchEdit_Active.Checked = true;
			string stringValue = this.textEditCode.Text;
			if (!string.IsNullOrEmpty(stringValue))
			{
				// Several space-separated words go to the keywords box, and a single word goes to
				// the code box.
				if (HelperString.FieldCount(stringValue, ' ') > 1)
				{	// Assume they were searching text keywords, because there is more than 1 field
					browse.upperCaseEdit_Code.Text = "";
					browse.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
				}
				else
				{
					browse.upperCaseEdit_Code.Text = this.textEditCode.Text;	// in case a word or letters were typed
					browse.upperCaseEdit_Keywords.Text = "";
				}
			}
			browse.AcceptHandler = new Callback(this.BrowseAcceptCallback);
			browse.CancelHandler = new Callback(this.BrowseCancelCallback);
			browse.MdiParent = this.ParentForm.MdiParent;
			// Shown modeless in the host form's MDI parent; the result arrives later through the
			// callbacks set above.
			browse.Show();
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

		public override void HandleEdit()
		{
			try
			{
				int intValue = this.IntValue;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// Loads the chain for the current IntValue, which may be 0.
				DataSet dataSet = commonService.GetTradingChainDataSet(intValue);
				TradingChainEdit edit = new TradingChainEdit();
				edit.MdiParent = this.ParentForm.MdiParent;
				edit.DataSet = dataSet;
				edit.AcceptHandler = new Callback(this.EditCompleteCallback);
				edit.CancelHandler = new Callback(this.BrowseCancelCallback);
				// Accepting the edit triggers EditCompleteCallback, which reloads the value when
				// the control still exists.
				edit.Show();
			}
			catch (Exception ex)
			{
				this.StatusStripText = ex.Message;
			}
		}

		#endregion
	}
}
