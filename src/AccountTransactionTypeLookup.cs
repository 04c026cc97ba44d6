/*
 * Lookup control for choosing an account transaction type, displayed as code plus description
 * through the SELECT format set in the constructor. A single-word code typed and left is resolved
 * directly against active types; anything else opens a browse window that reports back through
 * BrowseAcceptCallback. HandleEdit opens the selected type for editing, and EditCompleteCallback
 * reloads the shown value afterwards. Both windows are non-modal, so the callbacks check
 * IsDisposed before touching the control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace Veldazo
{
    /// <summary>
    /// Summary description for AccountTransactionTypeLookup.
    /// </summary>
    public class AccountTransactionTypeLookup : LookUp
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Preselects the input-type filter in the browse window opened by HandleBrowse.
        /// </summary>
        public enumAccountTransactionInputTypeSelection DefaultTransactionInputTypeForBrowse;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();            
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        public AccountTransactionTypeLookup()
        {
            InitializeComponent();

            // {0} is the place for the selected oid; coalesce turns a null Code or Description
            // into an empty string so the joined text is never null.
            this.SelectStatementFormat = @"
SELECT 
    coalesce(Code,'') +' '+ coalesce(Description,'') as Description 
FROM AccountTransactionType WHERE oid = {0}";

            this.Factory = ClientApplicationManager.Instance.Factory;
        }

        /// <summary>
        /// AccountTransactionType call back for a search browse
        /// </summary>
        /// <param name="callbackObject"></param>
        public void BrowseAcceptCallback(object callbackObject)
        {
            // InHandleBrowse is cleared before the disposal check, so it is reset even if the
            // control has already gone.
            InHandleBrowse = false;

            if (this.IsDisposed)
                return;

            this.InHandleBrowse = false;

            try
            {
                AccountTransactionTypeDR accountTransactionTypeDR = callbackObject as AccountTransactionTypeDR;
                // A callback object that is not an AccountTransactionTypeDR leaves Value unchanged
                // but focus still returns here.
                if (accountTransactionTypeDR != null)
                {
                    this.Value = accountTransactionTypeDR.Oid;
                    this.ChechAndCallHandleSearchThisControlInABrowseWindow();
                }

                this.Focus();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Skips the browse only when the text is one word matching exactly one active code; empty
        /// text, multi-word text, or zero or several matches all fall through to HandleBrowse.
        /// </summary>
        public override void HandleLeaveWhenTextChanged()
        {
            string text = this.textEditCode.Text;
            if (!string.IsNullOrEmpty(text) && HelperString.FieldCount(text, ' ') == 1)
            {
                // The text goes through HelperString.SqlSafe because it is concatenated into the
                // SQL string below.
                text = HelperString.SqlSafe(text);

                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();

                System.Data.DataSet accountSetDataSet = cs.GetDataSetFromSql(
                        "SELECT Oid FROM [AccountTransactionType] WHERE Active=1 AND Code = '" + text + "' ");

                if (accountSetDataSet.Tables[0].Rows.Count == 1)
                {
                    this.Value = HelperObject.ObjectToInt(accountSetDataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }

            this.HandleBrowse();
        }


        public override void HandleBrowse()
        {
            // Set before the browse opens and cleared again in BrowseAcceptCallback.
            this.InHandleBrowse = true;

            this.Focus();

            AccountTransactionTypeBrowse browse = new AccountTransactionTypeBrowse();
            browse.InLookup = true;

            // Just the active ones for a lookup
            browse.switchEdit_Active.Checked = true;

            string search = this.textEditCode.Text;
            if (!String.IsNullOrEmpty(search))
            {
                // Multi-word text is used as keywords and single-word text as a code, so 'BANK
                // FEE' searches keywords while 'BF' searches codes.
                if (HelperString.FieldCount(search, ' ') > 1)
                {
                    browse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                    browse.upperCaseEdit_Code.Text = "";                   
                }
                else
                {
                    browse.upperCaseEdit_Keywords.Text = "";                    
                    browse.upperCaseEdit_Code.Text = textEditCode.Text;
                }
            }
            browse.baseCombo_InputType.SelectedValue = DefaultTransactionInputTypeForBrowse;           

            browse.AcceptHandler = new Callback(BrowseAcceptCallback);
            browse.CancelHandler = new Callback(BrowseCancelCallback);

            // The browse is shown non-modally under the same MDI parent as the hosting form, so
            // this method returns before any choice is made.
            browse.MdiParent = this.ParentForm.MdiParent;
            browse.Show();
        }

        public override void HandleClear()
        {
            this.Value = 0; 
        }

        /// <summary>
        /// Runs when the edit window is accepted; ReloadValue refreshes the displayed text for the
        /// current value.
        /// </summary>
        public void EditCompleteCallback(object callBackObject)
        {
            if (this.IsDisposed)
                return;

            ReloadValue();

            this.Focus();      
        }

        /// <summary>
        /// Opens an edit window on the type in IntValue; any exception while loading or showing it
        /// goes to the status strip instead.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                int accountTransTypeId = this.IntValue;

                AccountService ss = ClientApplicationManager.Instance.Factory.GetAccountService();

                System.Data.DataSet accountTransactionDataSet =
                    ss.GetAccountTransactionTypeDataSet(accountTransTypeId);

                AccountTransactionTypeEdit accountTransactionTypeEdit = new AccountTransactionTypeEdit();
                accountTransactionTypeEdit.MdiParent = this.ParentForm.MdiParent;

                accountTransactionTypeEdit.DataSet = accountTransactionDataSet;
                accountTransactionTypeEdit.AcceptHandler = new Callback(this.EditCompleteCallback);
                accountTransactionTypeEdit.CancelHandler = new Callback(this.BrowseCancelCallback);
                accountTransactionTypeEdit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
    }
}
