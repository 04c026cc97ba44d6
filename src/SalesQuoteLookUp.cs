/*
 * Lookup control for sales quotes that displays a quote as its code and description, read by oid
 * through SelectStatementFormat. On leave, typed text is matched first by exact code, then by code
 * prefix. If neither gives exactly one row, the text falls back to the SalesQuoteBrowse window.
 * That window reports its choice back through BrowseAcceptCallback. HandleEdit opens
 * SalesQuoteEdit for the current oid, and when that edit is accepted, EditCompleteCallback reloads
 * the displayed value.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
    public class SalesQuoteLookUp : LookUp
    {
        public SalesQuoteLookUp()
        {
            // {0} is replaced by the quote oid; coalesce keeps a missing code or description from
            // turning the whole concatenated text into NULL.
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') FROM SalesQuote WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        public void BrowseAcceptCallback(object callbackObject)
        {
            // The flag set in HandleBrowse is cleared before the disposed check, so it is reset
            // even when the control has gone.
            InHandleBrowse = false;

            // The browse window is a separate MDI child and may answer after this control has been
            // disposed.
            if (IsDisposed)
            {
                return;
            }

            try
            {
                // Anything other than a SalesQuoteDR leaves the value unchanged and only refocuses
                // the control.
                SalesQuoteDR row = callbackObject as SalesQuoteDR;

                if (row != null)
                {
                    // Zero is written before the new oid, so the value passes through a different
                    // one even when the same quote is picked again.
                    IntValue = 0;
                    IntValue = row.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                Focus();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        public override void HandleLeaveWhenTextChanged()
        {
            //if new text detected then handle automatic change

            string text = textEditCode.Text;

            // Only text for which FieldCount with a space separator gives one field is matched
            // against codes; empty text and all other text go to the browse window.
            if (!string.IsNullOrEmpty(text) && HelperString.FieldCount(text,' ') == 1)
            {
                string sqlText      = HelperString.SqlSafe(text);
                CommonService cSrv  = ClientApplicationManager.Instance.Factory.GetCommonService();

                // An exact code match is tried first, and only a single matching row sets the oid.
                DataSet dataSetRecords = cSrv.GetDataSetFromSql(@"SELECT Oid FROM [SalesQuote] WHERE Code = '" + sqlText + @"' ");

                if (dataSetRecords.Tables[0].Rows.Count == 1)
                {
                    IntValue = 0;
                    IntValue = HelperObject.ObjectToInt(dataSetRecords.Tables[0].Rows[0]["Oid"]);
                }
                else
                {
                    // Codes starting with the text are tried next, so ABC would match ABC1; zero
                    // or several matches open the browse window instead.
                    dataSetRecords = cSrv.GetDataSetFromSql(@"SELECT Oid FROM [SalesQuote] WHERE Code like '" + sqlText + @"%' ");

                    if (dataSetRecords.Tables[0].Rows.Count == 1)
                    {
                        IntValue = 0;
                        IntValue = HelperObject.ObjectToInt(dataSetRecords.Tables[0].Rows[0]["Oid"]);
                    }
                    else
                    {
                        HandleBrowse();
                    }
                }
            }
            else
            {
                HandleBrowse();
            }


        }

        public override void HandleBrowse()
        {
            // Set before the window opens and cleared again in BrowseAcceptCallback.
            InHandleBrowse = true;

            Focus();

            SalesQuoteBrowse browse = new SalesQuoteBrowse();
            browse.InLookup = true;

            string text = textEditCode.Text;

            // Typed text is carried into the browse keywords, so the search starts from what the
            // user entered.
            if (!string.IsNullOrEmpty(text))
            {
                if (HelperString.FieldCount(text, ' ') > 1)
                {
                    browse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    browse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
            }

            // The callbacks run when the browse window is accepted or cancelled; the window is
            // shown modelessly under the parent form's MDI parent.
            browse.AcceptHandler = BrowseAcceptCallback;
            browse.CancelHandler = BrowseCancelCallback;
            browse.MdiParent = ParentForm.MdiParent;
            browse.Show();
        }

        public void EditCompleteCallback(object callBackObject)
        {
            if (!IsDisposed)
            {
                ReloadValue(); //only refresh the object from the database
            }
        }

        public override void HandleEdit()
        {
            try
            {
                int oid                     = IntValue;
                ReceivableService service   = ClientApplicationManager.Instance.Factory.GetReceivableService();
                // Loads the single quote identified by the current oid; the edit form works on
                // this data set.
                DataSet dataSetRecord       = service.GetSalesQuoteDataSet(true, oid);

                SalesQuoteEdit edit           = new SalesQuoteEdit();
                edit.MdiParent              = ParentForm.MdiParent;
                edit.DataSet                = dataSetRecord;
                edit.AcceptHandler          = EditCompleteCallback;
                edit.CancelHandler          = BrowseCancelCallback;
                edit.Show();
            }
            catch (Exception ex)
            {
                // Failures while loading or opening the edit form are shown on the status strip
                // instead of being thrown.
                StatusStripText             = ex.Message;
            }
        }
    }
}
