/*
 * A rebate lookup control: it shows a rebate as its Code and Description, and finds the rebate's
 * Oid from typed text or from a browse window. Leaving the control with a single typed word first
 * tries an exact match and then a prefix match on active rebate codes. If neither finds exactly
 * one row, or the text is empty or has several words, it opens the browse window with filters
 * already set. Choosing a row there comes back through BrowseAcceptCallback, which stores the Oid.
 * The edit path opens the current rebate in an edit form and reloads the display when that form is
 * accepted.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Veldazo;

namespace Veldazo
{
    public class PayableRebateLookup : LookUp
    {
        public PayableRebateLookup()
        {
            // The {0} placeholder takes a rebate Oid. Each part is coalesced to an empty string
            // because in SQL a single null part would turn the whole concatenated Description into
            // null.
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Rebate WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        /// <summary>
        /// Runs when a row is accepted in the browse window that HandleBrowse opened. It clears
        /// InHandleBrowse before the disposed check, so the flag is reset even if the control is
        /// already gone.
        /// </summary>
        public void BrowseAcceptCallback(object callbackObject)
        {
            InHandleBrowse = false;
            
            if (IsDisposed)
                return;

            try
            {
                RebateDR rebateDR = callbackObject as RebateDR;

                // Any other object, including null, leaves the value unchanged, but the control
                // still takes focus.
                if (rebateDR != null)
                {
                    // Setting 0 first means the next assignment is a change from 0 to the chosen
                    // Oid, even when the same rebate is picked again.
                    IntValue = 0;
                    IntValue = rebateDR.Oid;

                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }

                Focus();
            }
            catch (Exception exception)
            {
                // Errors are shown in the status strip instead of being thrown back into the
                // browse window.
                StatusStripText = exception.Message;
            }
        }

        public override void HandleLeaveWhenTextChanged()
        {
            string code = textEditCode.Text;

            // Only a single word is tried here. For example, "AB CD" skips both queries and goes
            // to HandleBrowse, which searches it as keywords.
            if (!string.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
            {
                string processedCode = HelperString.SqlSafe(code);
                
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                DataSet ds = commonService.GetDataSetFromSql("SELECT Oid FROM [Rebate] WHERE Active=1 AND Code = '" + processedCode + "' ");
                // Zero rows, or duplicate active codes, fall through to the prefix query below.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    IntValue = 0;
                    //set the Oid first then set the Display
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);

                    return;
                }
                else
                {
                    // Prefix match: if "AB" matches only ABC it resolves at once; if it matches
                    // both ABC and ABD, the count is 2 and the browse window opens instead.
                    ds = commonService.GetDataSetFromSql("SELECT Oid FROM [Rebate] WHERE Active=1 AND Code like '" + processedCode + "%' ");
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        IntValue = 0;
                        //set the Oid first then set the Display
                        IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);

                        return;
                    }
                }
            }

            //still resolve to 0
            HandleBrowse();
        }

        public override void HandleBrowse()
        {
            // Stays true while the browse window is open; BrowseAcceptCallback sets it back to
            // false.
            InHandleBrowse = true;
            Focus();

            PayableRebateBrowse rebateBrowse = new PayableRebateBrowse();

            rebateBrowse.InLookup = true;

            //allow only those that are marked active
            rebateBrowse.switchEdit_Active.Checked = true;

            //--allow only those that users have access to
            string check;

            PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

            PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();

            //if not with the power, then show only those that are marked public
            List<int> roleOids = new List<int>(2);

            // The two rebate roles come from the payable manager settings. A user who fails this
            // role check sees only public rebates, and the Public switch is locked so it can't be
            // turned off.
            roleOids.Add(payableManagerDR.RebateMaintenanceSecurityRole);
            roleOids.Add(payableManagerDR.RebateViewSecurityRole);

            if (!ClientApplicationManager.Instance.DoesUserContainSecurityRole(roleOids, out check))
            {
                rebateBrowse.switchEdit_Public.Checked = true;
                rebateBrowse.switchEdit_Public.ReadOnly = true;
            }

            string lookupValue = textEditCode.Text;
            // Empty text leaves the browse window's code and keyword filters at their defaults.
            if (!string.IsNullOrEmpty(lookupValue))
            {
                //if more than one word, search by keywords instead of code
                if (HelperString.FieldCount(lookupValue, ' ') > 1)
                {
                    rebateBrowse.upperCaseEdit_Code.Text = "";
                    rebateBrowse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    rebateBrowse.upperCaseEdit_Code.Text = textEditCode.Text;
                    rebateBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }

            // The accept handler writes the picked rebate back into this control; cancel goes to
            // the shared BrowseCancelCallback.
            rebateBrowse.AcceptHandler = BrowseAcceptCallback;
            rebateBrowse.CancelHandler = BrowseCancelCallback;
            // The browse window opens under the same MDI parent as the form that holds this
            // control.
            rebateBrowse.MdiParent = ParentForm.MdiParent;
            rebateBrowse.Show();
        }

        public void EditCompleteCallback(object callBackObject)
        {
            // The edit form may finish after this control has been disposed; in that case the
            // reload is skipped.
            if (!IsDisposed)
            {
                //re-assign the value to refresh the display after editing
                ReloadValue();
            }
        }

        public override void HandleEdit()
        {
            try
            {
                // Edits the rebate currently held in IntValue; the edit form receives the dataset
                // that GetRebateDataSet returns for that Oid.
                int oid = IntValue;

                PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();

                DataSet ds = payableService.GetRebateDataSet(oid);

                PayableRebateEdit payableRebateEdit = new PayableRebateEdit();

                payableRebateEdit.MdiParent = ParentForm.MdiParent;

                payableRebateEdit.DataSet = ds;

                payableRebateEdit.AcceptHandler = EditCompleteCallback;
                // Cancelling the edit goes through the browse cancel callback, while accepting
                // reloads the display.
                payableRebateEdit.CancelHandler = BrowseCancelCallback;

                payableRebateEdit.Show();

            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }
    }
}
