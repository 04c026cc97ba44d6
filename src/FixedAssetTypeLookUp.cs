/*
 * Lookup control for fixed asset types that shows an oid as its code plus description. When text
 * changes and focus leaves, the text is tried first as an exact active code, then as a code
 * prefix, and only a single matching row is taken. Otherwise a browse window opens. Browse and
 * edit windows open non-modally as MDI siblings, and their results return through callbacks that
 * first check IsDisposed.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
    public class FixedAssetTypeLookUp : LookUp
    {
        public  FixedAssetTypeLookUp()
        {

            // The oid fills {0}, and coalesce turns a null part into an empty string, so code
            // "VEH" with no description displays as "VEH ".
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM FixedAssetType WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        public void BrowseAcceptCallback(Object callbackObject)
        {
            InHandleBrowse = false;
            if (IsDisposed)
                return;

            try
            {
                // A callback object of another type leaves the value unchanged, but focus still
                // returns to the control.
                FixedAssetTypeDR fixedAssetTypeDR = callbackObject as FixedAssetTypeDR;
                if (fixedAssetTypeDR != null)
                {
                    // Setting zero before the oid means the setter always receives a change from
                    // zero, even when the chosen oid is the one already held.
                    IntValue = 0;
                    IntValue = fixedAssetTypeDR.Oid;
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

            // Empty text, or text for which FieldCount on spaces is not 1, skips both queries and
            // goes straight to the browse window.
            if (!string.IsNullOrEmpty(sText))
                if (HelperString.FieldCount(sText, ' ') == 1)
                {
                    string formattedText = HelperString.SqlSafe(sText);
                    CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

                    DataSet ds = service.GetDataSetFromSql("SELECT Oid FROM [FixedAssetType] WHERE Active=1 AND Code = '" + formattedText + "' ");
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        IntValue = 0;
                        IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                        return;
                    }
                    // Example: with active codes VEH01 and VEH02, typing VEH01 matches exactly.
                    // Typing VEH finds two prefix rows and falls through to browse. If only VEH01
                    // exists, typing VEH selects it here.
                    ds = service.GetDataSetFromSql("SELECT Oid FROM [FixedAssetType] WHERE Active=1 AND Code like '" + formattedText + "%' ");
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        IntValue = 0;
                        IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                        return;
                    }
                }
            HandleBrowse();
        }

        public override void HandleBrowse()
        {
            
            // The accept callback sets InHandleBrowse back to false.
            InHandleBrowse = true;
            Focus();

            FixedAssetTypeBrowse browse = new FixedAssetTypeBrowse();
            browse.InLookup = true;
            browse.switchEdit_Active.Checked = true;


            string sText = textEditCode.Text;

            if (!string.IsNullOrEmpty(sText))
            {
                // Text with more than one field goes to the keyword filter and a single field goes
                // to the code filter. Empty text leaves both filters as the browse window sets
                // them.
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
            // The current type opens in an edit window, and on accept the display text is
            // reloaded. Any failure while loading the data set is shown in the status strip.
            try
            {
                int itemOid = IntValue;

                FixedAssetService service = ClientApplicationManager.Instance.Factory.GetFixedAssetService();
                DataSet ds = service.GetFixedAssetTypeDataSet(itemOid);

                FixedAssetTypeEdit edit = new FixedAssetTypeEdit();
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
