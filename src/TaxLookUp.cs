/*
 * Lookup control for tax records. It turns typed text into a tax Oid, or opens a browse window
 * whose chosen row comes back through BrowseAcceptCallback. HandleBrowse sets InHandleBrowse and
 * the accept callback clears it. HandleEdit opens an edit form for the current IntValue, and
 * acceptance reloads the value.
 */
using System;
using System.Data;
using VeldazoV7DataDefinition;
using System.Windows.Forms;

namespace Veldazo
{
    public class TaxLookUp : LookUp
    {
        public TaxLookUp()
        {
            // The {0} placeholder takes the Oid. Coalesce stops a null Code or Description from
            // making the whole joined text null, so Code "VAT" with a null Description gives "VAT
            // ".
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM V7Tax WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        #region BrowseProcessing

        public void BrowseAcceptCallback(object callbackObject)
        {
            // Reset before the disposal check, so the flag set by HandleBrowse drops even if the
            // control was disposed while the browse window was open.
            InHandleBrowse = false;
            if (IsDisposed)
            {
                return;
            }
            try
            {
                // An object that is not a TaxDR, or null, leaves IntValue unchanged but still
                // refocuses the control.
                TaxDR dr = callbackObject as TaxDR;
                if (dr != null)
                {
                    IntValue = dr.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                Focus();
            }
            catch (Exception exMsg)
            {
                // Errors are shown in the status strip instead of propagating back to the browse
                // form.
                StatusStripText = exMsg.Message;
            }
        }

        /// <summary>
        /// Resolution runs in order: a unique exact match among active codes, then a unique active
        /// code starting with the text, else the browse window. For example, "V" matching both
        /// "VAT" and "VAT0" gives two rows, so browse opens.
        /// </summary>
        public override void HandleLeaveWhenTextChanged()
        {
            string searchValue = textEditCode.Text;
            if (string.IsNullOrEmpty(searchValue) == false)
            {
                // Only input with a field count of one is queried directly; empty or multi-field
                // text goes straight to browsing.
                if (HelperString.FieldCount(searchValue, ' ') == 1)
                {
                    string safeSearchValue = HelperString.SqlSafe(searchValue);

                    CommonService serviceCommon = ClientApplicationManager.Instance.Factory.GetCommonService();

                    DataSet dataSetFind = serviceCommon.GetDataSetFromSql("SELECT Oid FROM [V7Tax] WHERE Active=1 AND Code = '" + safeSearchValue + "' ");
                    // Zero or several exact matches fall through to the prefix query.
                    if (dataSetFind.Tables[0].Rows.Count == 1)
                    {
                        IntValue = HelperObject.ObjectToInt(dataSetFind.Tables[0].Rows[0]["Oid"]);
                    }
                    else
                    {
                        dataSetFind = serviceCommon.GetDataSetFromSql("SELECT Oid FROM [V7Tax] WHERE Active=1 AND Code like '" + safeSearchValue + "%' ");
                        if (dataSetFind.Tables[0].Rows.Count == 1)
                        {
                            IntValue = HelperObject.ObjectToInt(dataSetFind.Tables[0].Rows[0]["Oid"]);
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
            else
            {
                HandleBrowse();
            }
        }

        /// <summary>
        /// The browse window is non-modal, so nothing is assigned here; the result arrives later
        /// through BrowseAcceptCallback.
        /// </summary>
        public override void HandleBrowse()
        {
            InHandleBrowse = true;
            Focus();

            TaxBrowse browse = new TaxBrowse();
            browse.InLookup = true;
            browse.switchEdit_Active.Checked = true;
            string textCode = textEditCode.Text;
            if (string.IsNullOrEmpty(textCode) == false)
            {
                // Multi-field text fills the keyword filter and single-field text fills the code
                // filter. Empty text leaves both as the browse form sets them.
                if (HelperString.FieldCount(textCode, ' ') > 1)
                {
                    browse.upperCaseEdit_Code.Text = "";
                    browse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    browse.upperCaseEdit_Code.Text = textEditCode.Text;
                    browse.upperCaseEdit_Keywords.Text = "";
                }
            }
            browse.AcceptHandler = new Callback(BrowseAcceptCallback);
            browse.CancelHandler = new Callback(BrowseCancelCallback);
            // Uses the host form's MDI parent, so the control must sit on a form when this runs.
            browse.MdiParent = ParentForm.MdiParent;
            browse.Show();
        }

        #endregion

        #region EditProcessing

        public void EditCompleteCallback(object callBackObject)
        {
            // Skips the reload if the control was disposed while the edit form was open.
            if (this.IsDisposed == false)
            {
                // Clearing and assigning the current value runs the IntValue setter again after an edit is
                // accepted, even though the number does not change.
                ReloadValue();
            }
        }

        public override void HandleEdit()
        {
            try
            {
                // Whatever IntValue holds is passed to GetTaxDataSet unchecked.
                int taxOid = IntValue;
                CommonService serviceCommon = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSetEdit = serviceCommon.GetTaxDataSet(false, taxOid);
                TaxEdit editForm = new TaxEdit();
                editForm.MdiParent = this.ParentForm.MdiParent;
                editForm.DataSet = dataSetEdit;                
                editForm.AcceptHandler = new Callback(EditCompleteCallback);
                // Cancelling the edit reuses the browse cancel handler.
                editForm.CancelHandler = BrowseCancelCallback;
                editForm.Show();
            }
            catch (Exception exMsg)
            {
                StatusStripText = exMsg.Message;
            }
        }
        #endregion

    }
}
