/*
 * Resolves typed text to a pay group Oid held in IntValue. When the text box is left after a
 * change, a one-word entry is matched against active pay group codes, first exactly and then as a
 * prefix. A single hit is taken at once; anything else opens a PayGroupBrowse window seeded from
 * the text. The browse and PayGroupEdit windows do not block and report back through callbacks, so
 * InHandleBrowse stays set from HandleBrowse until BrowseAcceptCallback runs.
 */
using System;
using Veldazo;
using System.Data;

namespace Veldazo
{
    public class PayGroupLookUp : LookUp
    {
        public PayGroupLookUp()
        {
            // The Oid fills the {0} slot, and code and description are joined by a space. coalesce
            // stops a null part from blanking the whole text, so code WK with a null description
            // shows as "WK ".
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ " +
                                    "coalesce(Description,'') as Description " +
                                    "FROM PayGroup WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        #region PayGroup selection when browsing

        public void BrowseAcceptCallback(object callbackObject)
        {
            // This is cleared before the disposal check because the browse window can accept after
            // this control is gone, and the flag must be reset either way.
            InHandleBrowse = false;
            if (IsDisposed)
                return;
            try
            {
                PayGroupDR PayGroupDR = callbackObject as PayGroupDR;
                if (PayGroupDR != null)
                {
                    // Setting 0 first makes the value change twice, so choosing the pay group
                    // already shown still passes through a different value.
                    IntValue = 0;
                    IntValue = PayGroupDR.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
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
            // Empty text, or text with more than one space-separated field, skips both queries and
            // goes straight to the browse window.
            if (!String.IsNullOrEmpty(value) &&
                HelperString.FieldCount(value, ' ') == 1)
            {
                string valueSafe = HelperString.SqlSafe(value);
                CommonService CommonService =
                    ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = CommonService.GetDataSetFromSql("SELECT Oid " +
                                                  "FROM [PayGroup] " +
                                                  "WHERE Active=1 " +
                                                        "AND Code = '" + valueSafe + "' ");
                // Only a single row is accepted. With active codes WK and WKLY, typing WK selects
                // WK here. Typing W finds no exact match and two prefix matches, so it falls
                // through to HandleBrowse.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    IntValue = 0;
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0][0]);
                    return;
                }

                // check if only one like item exists
                ds = CommonService.GetDataSetFromSql("SELECT Oid " +
                                                  "FROM [PayGroup] " +
                                                  "WHERE Active=1 " +
                                                        "AND Code like '" + valueSafe + "%' ");
                if (ds.Tables[0].Rows.Count == 1)
                {
                    IntValue = 0;
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0][0]);
                    return;
                }
            }

            HandleBrowse();
        }

        public override void HandleBrowse()
        {
            InHandleBrowse = true;
            this.Focus();
            PayGroupBrowse PayGroupBrowse = new PayGroupBrowse();
            PayGroupBrowse.InLookup = true;

            PayGroupBrowse.switchEdit_Active.Checked = true;

            string value = textEditCode.Text;
            // Multi-word text goes to the keywords filter and one word to the code filter, and the
            // other field is cleared. Empty text leaves both filters as the browse window sets
            // them.
            if (!String.IsNullOrEmpty(value))
            {
                if (HelperString.FieldCount(value, ' ') > 1)
                {
                    PayGroupBrowse.upperCaseEdit_Code.Text = "";
                    PayGroupBrowse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    PayGroupBrowse.upperCaseEdit_Code.Text = textEditCode.Text;
                    PayGroupBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }

            PayGroupBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
            PayGroupBrowse.CancelHandler = new Callback(BrowseCancelCallback);
            PayGroupBrowse.MdiParent = ParentForm.MdiParent;
            // Show returns at once; the choice arrives later through BrowseAcceptCallback or the
            // cancel callback.
            PayGroupBrowse.Show();
        }

        public void EditCompleteCallback(object callBackObject)
        {
            if (!IsDisposed)
            {
                // Runs the IntValue setter again, through 0, after the pay group has
                // been edited.
                ReloadValue();
            }
        }

        public override void HandleEdit()
        {
            try
            {
                int PayGroupOid = IntValue;
                PayrollService PayrollService =
                    ClientApplicationManager.Instance.Factory.GetPayrollService();
                DataSet ds = PayrollService.GetPayGroupDataSet(PayGroupOid);
                PayGroupEdit PayGroupEdit = new PayGroupEdit();
                PayGroupEdit.MdiParent = ParentForm.MdiParent;
                PayGroupEdit.DataSet = ds;
                PayGroupEdit.AcceptHandler = new Callback(EditCompleteCallback);
                PayGroupEdit.CancelHandler = new Callback(BrowseCancelCallback);
                PayGroupEdit.Show();
            }
            catch (Exception exc)
            {
                StatusStripText = exc.Message;
            }
        }

        #endregion

    }
}
