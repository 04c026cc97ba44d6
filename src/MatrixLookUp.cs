/*
 * Lookup control for matrices with the same browse and edit flow as the fixed asset type lookup,
 * except that typed text is resolved only by an exact active code match. Results from the
 * non-modal browse and edit windows come back through the callbacks, which check IsDisposed first.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
    public class MatrixLookUp : LookUp
    {

        public  MatrixLookUp()
        {
            // The {0} placeholder takes the oid, and coalesce turns a null code or description
            // into an empty string.
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Matrix WHERE oid = {0}";
            Factory =  ClientApplicationManager.Instance.Factory;
        }

        public void BrowseAcceptCallback(Object callbackObject)
        {
            InHandleBrowse = false;
            if (IsDisposed)
                return;

            try
            {
                MatrixDR matrixDR = callbackObject as MatrixDR;
                if (matrixDR != null)
                {
                    // A callback object that is not a MatrixDR leaves the value as it was but
                    // still refocuses the control.
                    IntValue = matrixDR.Oid;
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
            string sText = textEditCode.Text;

            // Only single-field text is tried. A code such as M1 that matches one active row sets
            // the value, while no match, several matches, empty text or multi-word text all open
            // the browse window.
            if (!string.IsNullOrEmpty(sText))
                if (HelperString.FieldCount(sText, ' ') == 1)
                {
                    sText = HelperString.SqlSafe(sText);
                    CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

                    System.Data.DataSet ds = service.GetDataSetFromSql("SELECT Oid FROM [Matrix] WHERE Active=1 AND Code = '" + sText + "' ");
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
            InHandleBrowse = true;
            this.Focus();
            
            MatrixBrowse browse = new MatrixBrowse();
            browse.InLookup = true;
            // The browse starts filtered to active matrices, in line with the Active=1 condition
            // of the direct lookup.
            browse.switchEdit_Active.Checked = true;


            string sText = textEditCode.Text;

            if (!string.IsNullOrEmpty(sText))
            {
                if (HelperString.FieldCount(sText, ' ') > 1)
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

            // Show is non-modal, so the selection arrives later through BrowseAcceptCallback.
            browse.AcceptHandler = new Callback(BrowseAcceptCallback);
            browse.CancelHandler = new Callback(BrowseCancelCallback);
            browse.MdiParent = ParentForm.MdiParent;
            browse.Show();
        }

        public void EditCompleteCallback(Object callBackObject)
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
                int matrixOid = IntValue;

                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();


                // The data set for the current oid is loaded before the edit window opens. An
                // error here is shown in the status strip, and no window appears.
                System.Data.DataSet ds = service.GetMatrixDataSet(true, matrixOid);

                MatrixEdit edit = new MatrixEdit();
                edit.MdiParent = ParentForm.MdiParent;
                edit.DataSet = ds;
                edit.AcceptHandler = new Callback(EditCompleteCallback);
                edit.CancelHandler = new Callback(BrowseCancelCallback);
                edit.Show();

            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }

        }
    }
}
