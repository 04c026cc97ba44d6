/*
 * Account lookup control: it turns typed text or a browse selection into an account Oid and opens
 * the matching receivable or payable edit form. When the code field is left after a change, a
 * one-word entry is tried against Code and then ClientAccountNo, first as an exact match and then
 * as a prefix. The first query that returns exactly one active row sets the value; otherwise
 * HandleBrowse opens an AccountBrowse window. The browse and edit windows report back through
 * BrowseAcceptCallback, EditCompleteCallback and BrowseCancelCallback. InHandleBrowse is true from
 * the moment a browse opens until the accept callback runs.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraReports.UI;

using Veldazo;
using Veldazo.Common;
using VeldazoClientServices.Common;

namespace Veldazo
{
    public class AccountLookup : LookUp
    {
        public AccountLookup()
        {
            // Display text for the chosen account is its code, entity description and account
            // description joined by spaces, with nulls turned into empty strings; {0} is the slot
            // for the account Oid in the WHERE clause.
            SelectStatementFormat = @"
SELECT 
    coalesce(Account.Code,'') +' '+ coalesce(Entity.Description,'') +' '+ coalesce(Account.Description,'') as Description 
FROM Account 
INNER JOIN Entity on Entity.Oid = Account.MainEntity 
WHERE Account.oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        //the call back method that accepts the selected checklist item and updates the display
        public void BrowseAcceptCallback(object callbackObject)
        {
            // The browse flag is cleared before the disposed check, so it is reset even when the
            // control was closed while the browse window was open.
            InHandleBrowse = false;
            if (IsDisposed) { return; }
            InHandleBrowse = false;
            try
            {
                // A cast that fails gives null, so a callback object that is not an AccountDR
                // leaves the value unchanged but still returns focus to the control.
                AccountDR thisObject = callbackObject as AccountDR;
                if (thisObject != null)
                {
                    Value = thisObject.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            }
            catch (System.Exception e)
            {
                // Errors raised while setting the value go to the status strip instead of back to
                // the browse window.
                StatusStripText = e.Message;
            }
           
        }

        //handle short cuts
        public override void HandleLeaveWhenTextChanged()
        {
            // Empty text or text with spaces skips every shortcut query and goes straight to the
            // browse window.
            string textValue = textEditCode.Text;
            // For example 'ACME' is one field and is tried by the shortcuts, while 'ACME LTD' is
            // two fields and opens the browse.
            if (!string.IsNullOrEmpty(textValue) && HelperString.FieldCount(textValue, ' ') == 1) //only one word
            {
                // The SqlSafe result is the text put into each of the four queries below.
                textValue = HelperString.SqlSafe(textValue);
                DataSet ds;
                CommonService commonSvc = ClientApplicationManager.Instance.Factory.GetCommonService();
                //exact match
                ds = commonSvc.GetDataSetFromSql("SELECT Oid FROM [Account] WHERE Active=1 AND Code = '" + textValue + "' ");
                // Each step needs exactly one row; zero rows and several rows both fall through to
                // the next, looser query.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    Value = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }
                //exact match on ClientAccountNo
                ds = commonSvc.GetDataSetFromSql("SELECT Oid FROM [Account] WHERE Active=1 AND ClientAccountNo = '" + textValue + "' ");
                if (ds.Tables[0].Rows.Count == 1)
                {
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }
                //match start of Account Code if only one is found
                ds = commonSvc.GetDataSetFromSql("SELECT Oid FROM [Account] WHERE Active=1 AND Code Like '" + textValue + "%' ");
                if (ds.Tables[0].Rows.Count == 1)
                {
                    Value = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }
                //match start of Client Account No if only one is found
                ds = commonSvc.GetDataSetFromSql("SELECT Oid FROM [Account] WHERE Active=1 AND ClientAccountNo Like '" + textValue + "%' ");
                if (ds.Tables[0].Rows.Count == 1)
                {
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }
            // Reached when the text was empty or several words, or when no query found exactly one
            // active account.
            HandleBrowse();
        }

        //the call back method that accepts the selected item after edit and updates the display
        public void EditCompleteCallback(object callBackObject)
        {
            if (!IsDisposed)
            {
                // After the edit form accepts, the value is reloaded so the changes show in the
                // control; this is skipped if the control was closed in the meantime.
                ReloadValue();
            }
        }

        /// <summary>
        /// Show opens the browse without blocking, as a sibling MDI child, so the result arrives
        /// later through BrowseAcceptCallback or BrowseCancelCallback.
        /// </summary>
        public override void HandleBrowse()
        {
            //now prompt for and get identity
            InHandleBrowse = true;
            this.Focus();
            AccountBrowse browseWindow = new AccountBrowse();
            browseWindow.InLookup = true;
            browseWindow.DefaultsArePermittedOnForm = true;
            browseWindow.GetDefaults();
            browseWindow.AcceptHandler = new Callback(BrowseAcceptCallback);
            browseWindow.CancelHandler = new Callback(BrowseCancelCallback);
            browseWindow.MdiParent = ParentForm.MdiParent;
            browseWindow.Show();
            // The typed text is passed whole to the browse only after Show, even when it has
            // several words.
            browseWindow.LoadDataTableWithKeywords(textEditCode.Text);
        }

        public override void HandleEdit()
        {
            try
            {
                // The current Oid decides which edit form opens: ReceivableAccount is checked
                // first, then PayableAccount.
                int theOid = IntValue;
                //find form type
                CommonService commonSvc = Factory.GetCommonService();
                string sql = "SELECT Oid FROM ReceivableAccount WHERE Oid=" + theOid;
                DataTable dt = commonSvc.GetDataTableFromSql(sql);
                if (dt.Rows.Count > 0)
                {
                    ReceivableService receiveableSvc = ClientApplicationManager.Instance.Factory.GetReceivableService();
                    DataSet itemDs = receiveableSvc.GetReceivableAccountDataSet(true, theOid, true, true);
                    ReceivableAccountEdit editWindow = new ReceivableAccountEdit();
                    editWindow.MdiParent = ParentForm.MdiParent;
                    editWindow.DataSet = itemDs;
                    editWindow.AcceptHandler = new Callback(EditCompleteCallback);
                    editWindow.CancelHandler = new Callback(BrowseCancelCallback);
                    editWindow.MaximiseHeight = true;
                    editWindow.Show();
                }
                else
                {
                    sql = "SELECT Oid FROM PayableAccount WHERE Oid=" + theOid;
                    dt = commonSvc.GetDataTableFromSql(sql);
                    if (dt.Rows.Count > 0)
                    {
                        PayableService payableSvc = ClientApplicationManager.Instance.Factory.GetPayableService();
                        DataSet itemDs = payableSvc.GetPayableAccountDataSet(true, theOid);
                        PayableAccountEdit editWindow = new PayableAccountEdit();
                        editWindow.MdiParent = ParentForm.MdiParent;
                        editWindow.DataSet = itemDs;
                        editWindow.AcceptHandler = new Callback(EditCompleteCallback);
                        editWindow.CancelHandler = new Callback(BrowseCancelCallback);
                        editWindow.MaximiseHeight = true;
                        editWindow.Show();
                    }
                    else
                    {
                        // An Oid found in neither table lands in the catch below and only sets the
                        // status text.
                        throw new Exception("Account not found or edit not available");
                    }
                }
            }
            catch (System.Exception e)
            {
                StatusStripText = e.Message;
            }
        }


    }
}
