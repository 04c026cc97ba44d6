/*
 * Resolves typed text to a pay item Oid kept in IntValue, in the same way as the pay group lookup.
 * Leaving a changed text box runs an exact, then a prefix, code search over active pay items. One
 * matching row is selected directly, and every other case opens a PayItemBrowse window. That
 * window and the PayItemEdit window return their results through the callbacks below instead of by
 * return value.
 */
using System;
using Veldazo;
using System.Data;

namespace Veldazo
{
    public class PayItemLookUp : LookUp
    {
        public PayItemLookUp()
        {
            // Fills the display text for an Oid as code, space, description. Either part may be
            // null, so code BON with description Bonus gives "BON Bonus" and a null code gives "
            // Bonus".
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ " +
                                    "coalesce(Description,'') as Description " +
                                    "FROM PayItem WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        #region PayItem selection when browsing

        public void BrowseAcceptCallback(object callbackObject)
        {
            // The flag set in HandleBrowse is reset first, even when the control was disposed
            // while the browse window was open.
            InHandleBrowse = false;
            if (IsDisposed)
                return;
            try
            {
                PayItemDR PayItemDR = callbackObject as PayItemDR;
                if (PayItemDR != null)
                {
                    // The value goes through 0 before the chosen Oid, so re-selecting the current
                    // pay item still changes the value.
                    IntValue = 0;
                    IntValue = PayItemDR.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                // A callback object that is not a PayItemDR leaves the value as it was but still
                // returns focus here.
                Focus();
            }
            catch (Exception exc)
            {
                StatusStripText = exc.Message;
            }
        }

        #endregion

        #region Editing

        public override void HandleLeaveWhenTextChanged()
        {
            string value = textEditCode.Text;
            // The database is queried only for one-word text; the SqlSafe result is what gets
            // placed between the quotes.
            if (!String.IsNullOrEmpty(value) &&
                HelperString.FieldCount(value, ' ') == 1)
            {
                string valueSafe = HelperString.SqlSafe(value);
                CommonService CommonService =
                    ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = CommonService.GetDataSetFromSql("SELECT Oid " +
                                                  "FROM [PayItem] " +
                                                  "WHERE Active=1 " +
                                                        "AND Code = '" + valueSafe + "' ");
                if (ds.Tables[0].Rows.Count == 1)
                {
                    IntValue = 0;
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0][0]);
                    return;
                }

                // check if only one like item exists
                ds = CommonService.GetDataSetFromSql("SELECT Oid " +
                                                  "FROM [PayItem] " +
                                                  "WHERE Active=1 " +
                                                        "AND Code like '" + valueSafe + "%' ");
                // The prefix search is used only when the exact search did not return exactly one
                // row. For example, BO with active codes BON and BOX returns two rows, so the
                // browse window opens.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    IntValue = 0;
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0][0]);
                    return;
                }
            }

            // This is reached for empty or multi-word text and whenever neither query found
            // exactly one pay item.
            HandleBrowse();
        }

        public override void HandleBrowse()
        {
            InHandleBrowse = true;
            this.Focus();
            PayItemBrowse PayItemBrowse = new PayItemBrowse();
            PayItemBrowse.InLookup = true;

            PayItemBrowse.switchEdit_Active.Checked = true;

            string value = textEditCode.Text;
            // Decides which browse filter gets the text: several words go to Keywords, a single
            // word goes to Code.
            if (!String.IsNullOrEmpty(value))
            {
                if (HelperString.FieldCount(value, ' ') > 1)
                {
                    PayItemBrowse.upperCaseEdit_Code.Text = "";
                    PayItemBrowse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    PayItemBrowse.upperCaseEdit_Code.Text = textEditCode.Text;
                    PayItemBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }

            PayItemBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
            PayItemBrowse.CancelHandler = new Callback(BrowseCancelCallback);
            PayItemBrowse.MdiParent = ParentForm.MdiParent;
            PayItemBrowse.Show();
        }

        public void EditCompleteCallback(object callBackObject)
        {
            if (!IsDisposed)
            {
                // Runs the IntValue setter again, through 0, after the pay item has
                // been edited.
                ReloadValue();
            }
        }

        public override void HandleEdit()
        {
            try
            {
                int PayItemOid = IntValue;
                PayrollService PayrollService =
                    ClientApplicationManager.Instance.Factory.GetPayrollService();
                // Loads the pay item currently in IntValue. Accepting the edit window calls
                // EditCompleteCallback, which refreshes this control; a failure here goes to the
                // status strip instead.
                DataSet ds = PayrollService.GetPayItemDataSet(PayItemOid);
                PayItemEdit PayItemEdit = new PayItemEdit();
                PayItemEdit.MdiParent = ParentForm.MdiParent;
                PayItemEdit.DataSet = ds;
                PayItemEdit.AcceptHandler = new Callback(EditCompleteCallback);
                PayItemEdit.CancelHandler = new Callback(BrowseCancelCallback);
                PayItemEdit.Show();
            }
            catch (Exception exc)
            {
                StatusStripText = exc.Message;
            }
        }

        #endregion

    }
}
