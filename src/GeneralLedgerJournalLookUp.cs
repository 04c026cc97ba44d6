/*
 * A lookup control for general ledger journals that shows a journal's number, code and description
 * and resolves typed text to a journal oid. When the user leaves with changed text, it tries an
 * exact code, then a code prefix, then the text read as an oid. Each test is accepted only when
 * exactly one row matches; anything else opens a browse window pre-filled from the text. That
 * window returns its selection through BrowseAcceptCallback, and the edit handler redraws the
 * value after an accepted edit.
 */
using System.Windows.Forms;
using System;

namespace Veldazo
{
    public class GeneralLedgerJournalLookUp : LookUp
    {
		
        #region Instantiate Objects
        /// <summary>
        /// The {0} is filled with the oid; the coalesce calls keep a null code or description from
        /// turning the whole concatenated display text null.
        /// </summary>
        public GeneralLedgerJournalLookUp()
		{
			// Default behaviour
			SelectStatementFormat = "SELECT CAST(Oid as varchar) +' '+ coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM GeneralLedgerJournal WHERE oid = {0}";

			// Convience

            this.Factory = ClientApplicationManager.Instance.Factory;
        }


		#endregion

		#region Handlers
		//-------------------------------------------------------
		public void BrowseAcceptCallback(Object callbackObject)
		{
			//
			//	Callback is calling double up of Callback ????
			// 
			// Setting CommonLookup1.Int property to 0 causes Control.Text to be set also;  therefore calling the commonLookup1.Text
			// property again causes the Lookup to be raised twice
			//
			InHandleBrowse = false;

			// The browse window can outlive this control, so a callback arriving after disposal is
			// ignored once InHandleBrowse has been cleared.
			if (IsDisposed)
			{
				return;
			}
			
			//
			// Accept Selection from browse window
			//
			try
			{
				GeneralLedgerJournalDR selectedDR = callbackObject as GeneralLedgerJournalDR;

				// Any object other than a GeneralLedgerJournalDR leaves the value unchanged, but
				// focus still returns to the control.
				if (selectedDR != null)
				{
				IntValue = selectedDR.Oid;

				ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch (Exception error)
			{
				StatusStripText = error.Message;
			}
        }
        public override void HandleLeaveWhenTextChanged()
        {
            string searchString = textEditCode.Text;

            // if we have some thing to look for try an exact match
            if (string.IsNullOrEmpty(searchString) == false)
            {
                // Only single-word text is matched directly; text with spaces goes straight to the
                // browse window, which uses it as keywords.
                if (HelperString.FieldCount(searchString, ' ') == 1)
                {
                    string strSafeSearchString = HelperString.SqlSafe(searchString);
                    
                    CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                    var dataSet = commonService.GetDataSetFromSql(
                                        @"SELECT Oid FROM [GeneralLedgerJournal]
                                            WHERE OID is not null 
                                            AND Code = '" + strSafeSearchString + @"' 
                                        ");

                    // The exact match comes before the prefix search, so with codes JNL1 and
                    // JNL10, typing JNL1 selects JNL1 instead of finding two prefix matches. Zero
                    // or several rows fall through to the next test.
                    if (dataSet.Tables[0].Rows.Count == 1)
                    {
                        IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                        return;
                    }
                    else
                    {
                        dataSet = commonService.GetDataSetFromSql(
                                    @"SELECT Oid FROM [GeneralLedgerJournal]
                                            WHERE OID is not null 
                                            AND Code like '" + strSafeSearchString + @"%' 
                                        ");

                        if (dataSet.Tables[0].Rows.Count == 1)
                        {
                            IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                            return;
                        }

                        // As a last test the text is taken as an oid when HelperObject.ObjectToInt
                        // gives a nonzero value for it; the oid is placed in the query as an
                        // integer.
                        int intOid = HelperObject.ObjectToInt(strSafeSearchString);
                        if (intOid != 0)
                        {
                            string strSql = @"SELECT Oid FROM [GeneralLedgerJournal]
                                            WHERE OID is not null 
                                                AND oid = " + intOid;
                            var dataTable = commonService.GetDataTableFromSql(strSql);
                            if (dataTable.Rows.Count == 1)
                            {
                                IntValue = HelperObject.ObjectToInt(dataTable.Rows[0]["Oid"]);
                                return;
                            }
                        }
                    }
                }
            }

            // Reached when the text was empty, held spaces, or no test found exactly one row.
            HandleBrowse();
        }

        //-------------------------------------------------------
		public override void HandleBrowse()
		{
			// InHandleBrowse stays true until BrowseAcceptCallback clears it.
			InHandleBrowse = true;
			this.Focus();
            var browse = new GeneralLedgerJournalBrowse();
            browse.InLookup = true;

            var strCurrent = textEditCode.Text;
            if (!string.IsNullOrEmpty(strCurrent))
            {
                // Several words go to the keywords box; a single word with a nonzero
                // HelperObject.ObjectToInt value goes to the journal number box; any other single
                // word goes to the code box.
                if (HelperString.FieldCount(strCurrent, ' ') > 1)
                {
                    browse.upperCaseEdit_Code.Text = "";
                    browse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    int intOid = HelperObject.ObjectToInt(textEditCode.Text);
                    if (intOid != 0)
                    {
                        browse.integerEdit_Journal.IntValue = intOid;
                    }
                    else
                    {
                        browse.upperCaseEdit_Code.Text = textEditCode.Text;
                    }
                    browse.upperCaseEdit_Keywords.Text = "";
                }
            }
			browse.AcceptHandler = BrowseAcceptCallback;
			browse.CancelHandler = BrowseCancelCallback;
			// The browse window joins the MDI parent of this control's form, so ParentForm must be
			// set when this runs.
			browse.MdiParent = ParentForm.MdiParent;
			browse.Show();
		}

        //-------------------------------------------------------
		public void EditCompleteCallback(Object callBackObject)
		{
			if (!IsDisposed)
			{
				// Clears and assigns the value again so the control redraws its description after an
				// edit.
				ReloadValue();
			}
		}

        //-------------------------------------------------------
		public override void HandleEdit()
		{
			try
			{
                int intOid = IntValue;
				GeneralLedgerJournalEdit editForm = new GeneralLedgerJournalEdit();
				editForm.MdiParent = ParentForm.MdiParent;
				// When the edit form accepts, it calls EditCompleteCallback, which reloads this
				// control's value so the description is redrawn.
				editForm.AcceptHandler = EditCompleteCallback;
				editForm.CancelHandler = BrowseCancelCallback;
				editForm.Show();
			}
			catch (Exception error)
			{
				StatusStripText = error.Message;
			}
		}
		#endregion
	}
}
