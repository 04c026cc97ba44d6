using System;
using System.ComponentModel;
using System.Data;
#if (PocketPC)
using System.Windows.Forms;
#endif

namespace Veldazo
{
    /// <summary>
    /// Function replacement for Tool Box component. Can add via code or drag direct onto a form via the Visual Studio Designer scream tool box.
    /// </summary>
    public class GeneralLedgerAccountTypeLookUp : LookUp
    {
        #region Constructors
        public GeneralLedgerAccountTypeLookUp()
        {
            this.SelectStatementFormat =
             "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description " +
             "FROM GeneralLedgerAccountType WHERE oid = {0}";
            this.Factory = ClientApplicationManager.Instance.Factory;
        }
        #endregion

        #region Browse
        #region BrowseAcceptCallback - View accept callback
        public void BrowseAcceptCallback(object callbackObject)
        {
            // Because the Browse Accept Callback will call HandleSearchThisControlInABrowseWindow, and this will cause the Browse Window to be 
            // re-opened (due to the control being set to ""), we need to know that we are in the Browse() method so that we don't try to handle
            // the firing of the Browse window if the user has left the control and an event has been fired.
            InHandleBrowse = false;

            // Check if control is disposed
            if (this.IsDisposed)
                return;

            try
            {
                GeneralLedgerAccountTypeDR dr = callbackObject as GeneralLedgerAccountTypeDR;

                if (dr != null)
                {
                    // Need to setup control as blank before filling in a new value. If not and a save or accept on the form is pressed you will
                    // get an expense cannot be less than zero error because with the property being at the old value, the dataSet never registers
                    // a need to set itslef to the new value.
                    IntValue = 0;
                    IntValue = dr.Oid;

                    // Check and call the HandleSearchThisControlInABrowseWindow method if necessary
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }

                // Set focus to the first control in this lookup user control
                this.Focus();
            }
            catch (Exception exception)
            {
                // Catch Error
                StatusStripText = exception.Message; // Only use this method in controls
            }
        }
        #endregion

        #region HandleLeaveWhenTextChanged - Control has lost focus without text changed event firing, check textbox again...
        public override void HandleLeaveWhenTextChanged()
        {
            string textValue = textEditCode.Text;
            if (!String.IsNullOrEmpty(textValue) && (HelperString.FieldCount(textValue, ' ') == 1))
            {
                string SqlSafeTextValue = HelperString.SqlSafe(textValue);

                // Get a dataset based on what was typed in - joint by default with space char, if only 1 record returned no need to browse
                CommonService cService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = cService.GetDataSetFromSql("SELECT Oid FROM [GeneralLedgerAccountType] WHERE Active=1 AND Code = '" +
                                                                        SqlSafeTextValue + "' ");
                if (ds.Tables[0].Rows.Count == 1)
                {
                    // Need to setup control as blank before filling in a new value. If not and a save or accept on the form is pressed you will
                    // get an expense cannot be less than zero error because with the property being at the old value, the dataSet never registers
                    // a need to set itslef to the new value.
                    IntValue = 0;
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }

                // If no match on Code, try finding one that begins with the string that was typed in
                ds = cService.GetDataSetFromSql("SELECT Oid FROM [GeneralLedgerAccountType] WHERE Active=1 AND Code like '" +
                                                SqlSafeTextValue + "%' ");
                if (ds.Tables[0].Rows.Count == 1)
                {
                    // Need to setup control as blank before filling in a new value. If not and a save or accept on the form is pressed you will
                    // get an expense cannot be less than zero error because with the property being at the old value, the dataSet never registers
                    // a need to set itslef to the new value.
                    IntValue = 0;
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }
            // No exact match or too many matches on name - Call Finder
            HandleBrowse();
        }
        #endregion

        #region HandleBrowse - View Browse and Match Callback
        public override void HandleBrowse()
        {
            InHandleBrowse = true;
            this.Focus(); // Needed to move focus off contained controls so the ReadOnly property works.

            GeneralLedgerAccountTypeBrowse dialog = new GeneralLedgerAccountTypeBrowse();
            dialog.InLookup = true;

            // set browse form to active only
            dialog.switchEdit_Active.Checked = true;

            string textValue = textEditCode.Text;
            if (!String.IsNullOrEmpty(textValue))
            {
                if (HelperString.FieldCount(textValue, ' ') > 1) // If the entry into the lookup box has more than 1 word, put it in the Keyword search
                {
                    dialog.upperCaseEdit_Code.Text = "";
                    dialog.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    dialog.upperCaseEdit_Code.Text = textEditCode.Text;
                    dialog.upperCaseEdit_Keywords.Text = "";
                }
            }
            dialog.AcceptHandler = new Callback(BrowseAcceptCallback);
            dialog.CancelHandler = new Callback(BrowseCancelCallback);
            dialog.MdiParent = this.ParentForm.MdiParent;
            dialog.Show();
        }
        #endregion
        #endregion

        #region Edit
        #region EditCompleteCallbackk
        public void EditCompleteCallback(object callBackObject)
        {
            if (!this.IsDisposed)
            {
                ReloadValue();
            }
        }
        #endregion

        #region HandleEdit
        public override void HandleEdit()
        {
            try
            {
                int oid = IntValue;
                GeneralLedgerService gService = ClientApplicationManager.Instance.Factory.GetGeneralLedgerService(); 
                DataSet dataSetEdit = gService.GetGeneralLedgerAccountTypeDataSet(oid);
                GeneralLedgerAccountTypeEdit editForm = new GeneralLedgerAccountTypeEdit();
                editForm.MdiParent = this.ParentForm.MdiParent;
                editForm.DataSet = dataSetEdit;
                editForm.AcceptHandler = new Callback(EditCompleteCallback);
                editForm.CancelHandler = new Callback(BrowseCancelCallback);
                editForm.Show();
            }
            catch (Exception exception)
            {
                // Catch Error
                StatusStripText = exception.Message; // Only use this method in controls
            }
        }
        #endregion
        #endregion
    }
}
