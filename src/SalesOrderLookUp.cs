/*
 * Resolves a sales order Oid from typed text, from a browse window, or after an edit form. When
 * the field is left with changed text, it tries an exact Code match, then a unique prefix match,
 * and otherwise opens SalesOrderBrowse seeded with the text. The browse's accept callback writes
 * the chosen Oid back. InHandleBrowse is set while a browse is open and cleared when that callback
 * runs. Edit opens SalesOrderEdit on the current Oid and reloads the value when that form is
 * accepted.
 */
using System;

namespace Veldazo
{
    public class SalesOrderLookUp : LookUp
    {
        public SalesOrderLookUp()
        {
            // The {0} placeholder takes the Oid, and the order's Code is returned under the
            // Description alias.
            SelectStatementFormat = "SELECT Code as Description FROM SalesOrder WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }
        public void BrowseAcceptCallback(object callbackObject)
        {
            InHandleBrowse = false;
            // The browse window can outlive this control, so a disposed control only clears the
            // flag and ignores the result.
            if (this.IsDisposed)
            {
                return;
            }
            try
            {
                SalesOrderDR salesOrderDR = callbackObject as SalesOrderDR;
                if (salesOrderDR != null)
                {
                    // Resetting to 0 first means the final assignment is always a change from 0 to
                    // the Oid, even when the same order is picked again.
                    IntValue = 0;
                    IntValue = salesOrderDR.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        public override void HandleLeaveWhenTextChanged()
        {
            string edit = textEditCode.Text;
            if (!String.IsNullOrEmpty(edit))
            {
                // We have something typed so it has to either be a proper code or we default to the browse
                if (HelperString.FieldCount(edit, ' ') == 1)
                {
                    string safeEdit = HelperString.SqlSafe(edit);
                    CommonService srv = ClientApplicationManager.Instance.Factory.GetCommonService();
                    System.Data.DataSet ds = srv.GetDataSetFromSql("SELECT Oid FROM [SalesOrder] WHERE Code = '" + safeEdit + "' ");
                    // Starting to get ambitious for a Trigger, by having it search through other fields can cause problems so it's best to just search the Code Field.
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        IntValue = 0;
                        IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                        return;
                    }
                    ds = srv.GetDataSetFromSql("SELECT Oid FROM [SalesOrder] WHERE Code like '" + safeEdit + "%' ");
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        IntValue = 0;
                        IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                        return;
                    }
                }
            }
            // Didn't find it, so default to the browse.
            HandleBrowse();
        }
        public override void HandleBrowse()
        {
            InHandleBrowse = true;
            this.Focus();
            SalesOrderBrowse frm = new SalesOrderBrowse();
            frm.InLookup = true;
            string edit = textEditCode.Text;
            if (!String.IsNullOrEmpty(edit))
            {
                // Both branches put the whole typed text into the Keywords box, so the browse is
                // always filtered by it.
                if (HelperString.FieldCount(edit, ' ') > 1)
                {
                    // if there are keywords then search that FieldCode for the whole string
                    frm.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    // The Code search is made equivalent to Keywords because sometimes a string with a space can come back as a single string with an underscore 
                    // and accepting the lookup causes an error.
                    frm.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
            }
            frm.AcceptHandler = BrowseAcceptCallback;
            frm.CancelHandler = BrowseCancelCallback;
            // This reads ParentForm, so the control must sit on a form when a browse is opened.
            frm.MdiParent = ParentForm.MdiParent;
            frm.Show();
        }
        #region What to do with Add,Edit,BrowseSelect and Delete Menu Options
        public void EditCompleteCallback(object callBackObject)
        {
            if(!this.IsDisposed)
            {
                // Not sure if I need to do this, iit's already firing on this when typing.
                ReloadValue();
            }
        }
        public override void HandleEdit()
        {
            try
            {
                int oid =IntValue;
                ReceivableService srv = ClientApplicationManager.Instance.Factory.GetReceivableService();
                System.Data.DataSet ds = srv.GetSalesOrderDataSet(true,oid);
                SalesOrderEdit frm = new SalesOrderEdit();
                frm.MdiParent = ParentForm.MdiParent;
                frm.DataSet =ds;
                // Cancelling the edit form reuses the same cancel callback as a cancelled browse.
                frm.AcceptHandler = EditCompleteCallback;
                frm.CancelHandler = BrowseCancelCallback;
                frm.Show();
            }
            catch (Exception ex)
            {
                // If loading the data set fails, the message goes to the status strip and no edit
                // form opens.
                StatusStripText = ex.Message;
            }
        }
        #endregion
    }
}
