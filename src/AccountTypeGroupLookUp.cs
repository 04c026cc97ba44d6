/*
 * Lookup control for account type groups: it resolves typed text or a browse selection to a group
 * Oid and opens the group edit form. Leaving the code field after a change tries a one-word entry
 * as an exact active Code, then as a Code prefix. When neither query gives exactly one row, the
 * AccountTypeGroupBrowse window opens. The browse and edit windows call back into this control,
 * and InHandleBrowse is true while a browse window is open.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Veldazo;
using Veldazo.Common;
using VeldazoClientServices.Common;

namespace Veldazo
{
    public class AccountTypeGroupLookUp : LookUp
    {

        public AccountTypeGroupLookUp()
        {
            // Display text is the code and the description joined by a space, with nulls turned
            // into empty strings; {0} takes the group Oid.
            SelectStatementFormat = @"
SELECT 
    coalesce(Code,'') +' '+ coalesce(Description,'') as Description 
FROM AccountTypeGroup WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        //the call back method that accepts the selected checklist item and updates the display
        public void BrowseAcceptCallback(object callbackObject)
        {
            // The flag is cleared before the disposed check, so it never stays set after the
            // browse window closes.
            InHandleBrowse = false;
            if (IsDisposed) { return; }
            try
            {
                // A callback object that is not an AccountTypeGroupDR casts to null and leaves the
                // value unchanged.
                AccountTypeGroupDR thisObject = callbackObject as AccountTypeGroupDR;
                if (thisObject != null)
                {
                    IntValue = thisObject.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            }
            catch (System.Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        //handle short cuts
        public override void HandleLeaveWhenTextChanged()
        {
            string textValue = textEditCode.Text;
            // Only one-word text is tried as a code; empty or multi-word text goes straight to the
            // browse.
            if (!string.IsNullOrEmpty(textValue) && HelperString.FieldCount(textValue, ' ') == 1) //only one word
            {
                string safeTextvalue = HelperString.SqlSafe(textValue);
                CommonService commonSvc = ClientApplicationManager.Instance.Factory.GetCommonService();
                //exact match
                var ds = commonSvc.GetDataSetFromSql("SELECT Oid FROM [AccountTypeGroup] WHERE Active=1 AND Code = '" + safeTextvalue + "' ");
                // The value is set only when exactly one active group matches; zero or several
                // matches fall through.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }
                //match start if only one is found
                ds = commonSvc.GetDataSetFromSql("SELECT Oid FROM [AccountTypeGroup] WHERE Active=1 AND Code like '" + safeTextvalue + "%' ");
                if (ds.Tables[0].Rows.Count == 1)
                {
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }
            HandleBrowse();
        }

        public override void HandleBrowse()
        {
            //now prompt for and get identity
            InHandleBrowse = true;
            this.Focus();
            AccountTypeGroupBrowse browseWindow = new AccountTypeGroupBrowse();
            browseWindow.InLookup = true;
            // The Active switch is checked before the browse window is shown.
            browseWindow.switchEdit_Active.Checked = true;
            string textValue = textEditCode.Text;
            if (!string.IsNullOrEmpty(textValue))
            {
                // Several words go into Keywords and one word into Code, with the other field
                // cleared; for example 'BANK' fills Code and 'BANK FEES' fills Keywords. Empty
                // text leaves both fields as the browse set them.
                if (HelperString.FieldCount(textValue, ' ') > 1) // more than one word
                {
                    browseWindow.upperCaseEdit_Code.Text = "";
                    browseWindow.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    browseWindow.upperCaseEdit_Code.Text = textEditCode.Text;
                    browseWindow.upperCaseEdit_Keywords.Text = "";
                }
            }
            browseWindow.AcceptHandler = new Callback(BrowseAcceptCallback);
            browseWindow.CancelHandler = new Callback(BrowseCancelCallback);
            browseWindow.MdiParent = ParentForm.MdiParent;
            browseWindow.Show();
        }

        //the call back method that accepts the selected item after edit and updates the display
        public void EditCompleteCallback(object callBackObject)
        {
            if (!IsDisposed)
            {
                ReloadValue();
            }
        }

        public override void HandleEdit()
        {
            try
            {
                // The edit form opens for the current Oid without checking that the group exists;
                // any exception from loading or opening it is shown in the status strip.
                int theOid = IntValue;
                AccountService accSvc = ClientApplicationManager.Instance.Factory.GetAccountService();
                var itemDs = accSvc.GetAccountTypeGroupDataSet(true, theOid);
                AccountTypeGroupEdit editWindow = new AccountTypeGroupEdit();
                editWindow.MdiParent = ParentForm.MdiParent;
                editWindow.DataSet = itemDs;
                editWindow.AcceptHandler = new Callback(EditCompleteCallback);
                editWindow.CancelHandler = new Callback(BrowseCancelCallback);
                editWindow.Show();
            }
            catch (System.Exception e)
            {
                StatusStripText = e.Message;
            }
        }
    }
}
