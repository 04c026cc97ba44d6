/*
 * Lets a user pick an AccountInterestProfile record by typing a code or by browsing, and keeps the
 * chosen record's Oid in IntValue. When the user leaves with changed text, the typed code is
 * looked up among active profiles, first as an exact match and then as a prefix, and a result is
 * accepted only if exactly one row is found; anything else opens the browse form. The browse form
 * reports back through BrowseAcceptCallback. HandleEdit opens the edit form, and accepting that
 * form rereads the value. InHandleBrowse is raised when the browse form opens and lowered when its
 * accept callback runs.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	/// <summary>
	/// CURRENTLY THE LEAF CONTROL IMPLEMENTS ACCESS TO THE FIELDS.
	///		WE DO THAT TO MAKE THE FIELDS HAVE A SINGLE CONTROLLING OBJECT.
	///		THIS REDUCES THE POSSIBILITY OF BREAKING A TYPE.
	/// 
	/// SELECT for the Code part (for when no text entered, i.e. show search window)
	///		
	/// SELECT FROM DB for the Ref, part (use on Leave).
	///		If there is a value, transform to code.
	///		If there is no Ref, and there is no value, and the code is valid, transform to ref.
	///		If code is invalid, show search window.
	/// </summary>
	public class AccountInterestProfileLookUp : LookUp
	{
		public AccountInterestProfileLookUp()
		{
			// The {0} slot takes a record oid. The query returns the code and description joined
			// by one space, so a displayed value usually holds more than one word.
			this.SelectStatementFormat =
			@"SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM AccountInterestProfile WHERE oid = {0}";

			Factory = ClientApplicationManager.Instance.Factory;
		}

		//------------------------------------------------------------------------------------

		public void BrowseAcceptCallback(object callbackObject)
		{
			// The flag is lowered first, even on a disposed control, so it always pairs with the
			// raise in HandleBrowse.
			InHandleBrowse = false;
			// For when the user hits close too quickly.
			if (this.IsDisposed)
				return;

			try
			{
				// The cast with as gives null for any other object type; in that case IntValue is
				// left unchanged, but focus still returns.
				AccountInterestProfileDR drc =
					(callbackObject as AccountInterestProfileDR);

				if (drc != null)
				{
					IntValue = drc.Oid;
					ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}

		//------------------------------------------------------------------------

		public override void  HandleLeaveWhenTextChanged()
		{
 			 // The display string contains both the code and the description.
			string code = textEditCode.Text;

			// Just one word needs to be searched on the database
			if (!String.IsNullOrEmpty(code) &&
				HelperString.FieldCount(code, ' ') == 1)
			{
				// Escape the code for use in SQL.
				string codeEscaped = HelperString.SqlSafe(code);

				// Get a service object to search the AccountInterestProfiles by code.
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

				// Test for an exact match
				DataSet ds = commonService.GetDataSetFromSql(
					@"SELECT Oid FROM [AccountInterestProfile] WHERE Active=1 AND Code = '" + codeEscaped + "' ");

				// Exactly one active row with that exact code wins; zero or several rows fall
				// through to the prefix search. For example, typing AB when AB1 and AB2 exist
				// finds no exact row and two prefix rows, so the browse form opens.
				if (ds.Tables[0].Rows.Count == 1)
				{
					// Set the value to that found.
					IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
				}
				else
				{
					// Search for the matches and take the only one.
					ds = commonService.GetDataSetFromSql(
					@"SELECT Oid FROM [AccountInterestProfile] WHERE Active=1 AND Code like '" + codeEscaped + "%' ");

					if (ds.Tables[0].Rows.Count == 1)
					{
						// Set the value to that found.
						IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
					}
					else
					{
						// Auto browse behaviour.
						HandleBrowse();
					}
				}
			}
			else
			{
				// Auto browse behaviour.
				HandleBrowse();
			}

		}

		//------------------------------------------------------------------------

		// We hook all the stuff together - how easy!
		public override void HandleBrowse()
		{
			InHandleBrowse = true;

			this.Focus();

			AccountInterestProfileBrowse frm = new AccountInterestProfileBrowse();
			frm.InLookup = true;
			frm.switchEdit_Active.Checked = true;

			// If we have a number in the ref when this browse form fires,
			//	we would like that number to be the accepted in the browse window.

			string code = textEditCode.Text;
			if (!String.IsNullOrEmpty(code))
			{
				// Text with more than one word, such as a leftover code-plus-description display,
				// is treated as keywords; a single word pre-fills the code filter. Empty text
				// leaves both filters as the form sets them.
				if (HelperString.FieldCount(code, ' ') > 1)
				{
					frm.upperCaseEdit_Code.Text = "";
					frm.upperCaseEdit_Keywords.Text = textEditCode.Text;
				}
				else
				{
					frm.upperCaseEdit_Code.Text = textEditCode.Text;
					frm.upperCaseEdit_Keywords.Text = "";
				}
			}

			frm.AcceptHandler = new Callback(BrowseAcceptCallback);
			frm.CancelHandler = new Callback(BrowseCancelCallback);
			// ParentForm must be non-null here, or this line throws, and the exception is not
			// caught in this method.
			frm.MdiParent = this.ParentForm.MdiParent;
			frm.Show();
		}

		//-----------------------------------------------------------------------

		public void EditCompleteCallback(object callBackObject)
		{
			// The edit form can call back after this control is closed, so the reload runs only
			// while the control still exists.
			if (!this.IsDisposed)
				// Lets just reread the current code
				ReloadValue();
		}

		public override void HandleEdit()
		{
			try
			{
				// Loads the profile for the current IntValue. Any failure, including one during
				// data loading, ends up as status strip text.
				int oid = IntValue;
				AccountService commonService = ClientApplicationManager.Instance.Factory.GetAccountService();
				DataSet dataSet = commonService.GetAccountInterestProfileDataSet(oid);
				AccountInterestProfileEdit frm = new AccountInterestProfileEdit();
				frm.MdiParent = this.ParentForm.MdiParent;
				frm.DataSet = dataSet;
				frm.AcceptHandler = new Callback(EditCompleteCallback);
				frm.CancelHandler = new Callback(BrowseCancelCallback);
				frm.Show();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}
	}
}
