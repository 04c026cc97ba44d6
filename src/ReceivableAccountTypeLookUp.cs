/*
 * Turns what a user types into the Oid of a receivable account type, and shows that type as its
 * code and description. On leaving the field, a single word is tried first as an exact active code
 * and then as a code prefix. When either search finds exactly one row, IntValue is set directly;
 * otherwise a browse form opens. HandleBrowse sets InHandleBrowse and opens that form, and its
 * accept comes back through BrowseAcceptCallback, which clears the flag and stores the chosen Oid.
 * HandleEdit opens an edit form whose accept reloads the shown value.
 */
#region Using Directives

using System;
using System.Data;
using System.Windows.Forms;


#endregion

namespace Veldazo
{
    public class ReceivableAccountTypeLookUp : LookUp
    {
        #region StandardLookUpMethods

        /// <summary>
        /// Sets up the select statement used to show the description and the factory.
        /// </summary>
        public ReceivableAccountTypeLookUp()
        {
            // Coalesce turns a null code or description into an empty string, so the concatenation
            // never yields null: code "CASH" with a null description shows "CASH ". The {0}
            // placeholder takes the account type Oid.
            this.SelectStatementFormat = "SELECT coalesce(AccountType.Code,'') +' '+ coalesce(AccountType.Description,'') as Description FROM ReceivableAccountType ";
            this.SelectStatementFormat += " INNER JOIN AccountType on AccountType.Oid = ReceivableAccountType.Oid ";
            this.SelectStatementFormat += "WHERE AccountType.oid = {0}";

            // Services for this control come from the application-wide factory on
            // ClientApplicationManager.Instance.
            this.Factory = ClientApplicationManager.Instance.Factory;
        
        }

        /// <summary>
        /// This is a more logical type of callback for a program to use
        /// </summary>
        /// <param name="callbackObject"></param>
        public void BrowseAcceptCallback(Object callbackObject)
        {
            // The flag is cleared before the disposed check, so it is reset even when the control
            // is already gone.
            InHandleBrowse = false;
            // The browse form can outlive this lookup, so a late accept must not touch a disposed
            // control.
            if (this.IsDisposed)
            {
                return;
            }

            try
            {
                // The as cast gives null for any other object, so an unexpected callback value
                // leaves IntValue unchanged but still refocuses.
                ReceivableAccountTypeDR receivableAccountTypeDR = callbackObject as ReceivableAccountTypeDR;
                if (receivableAccountTypeDR != null)
                {
                    // Set the value
                    this.IntValue = receivableAccountTypeDR.Oid;
                    this.ChechAndCallHandleSearchThisControlInABrowseWindow();
                }

               

                this.Focus();
            }
            catch (System.Exception exception)
            {
                // Failures are reported in the status strip instead of propagating to the browse
                // form.
                this.StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// uses the current content on the screen to try to get a unique search
        /// else a browse window is launched.
        /// </summary> 
        public override void HandleLeaveWhenTextChanged()
        {
            string codeAndOrDescription = this.textEditCode.Text;
            if (String.IsNullOrEmpty(codeAndOrDescription) == false)
            {
                // Only one space-separated field counts as a code: "CASH" is searched here, while
                // "CASH ACCOUNT" goes straight to the browse with keywords.
                if (HelperString.FieldCount(codeAndOrDescription, ' ') == 1)
                {
                    String codeOnly = HelperString.SqlSafe(codeAndOrDescription);
                   
                    CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                    DataSet dsfound;
                    string Sql = "SELECT ReceivableAccountType.Oid FROM [ReceivableAccountType] ";
                    Sql += " INNER JOIN AccountType on AccountType.Oid = ReceivableAccountType.Oid ";
                    // Only active account types that have a ReceivableAccountType row can match.
                    Sql += " WHERE AccountType.OID is not null AND AccountType.Active=1 ";
                    dsfound = cs.GetDataSetFromSql(Sql + " AND Code = '" + codeOnly + "' ");
                    // Exactly one row is required; zero or several fall through to the prefix
                    // search.
                    if (dsfound.Tables[0].Rows.Count == 1)
                    {
                        this.IntValue = HelperObject.ObjectToInt(dsfound.Tables[0].Rows[0]["Oid"]);
                    }
                    else
                    {
                        // With a prefix, "CA" matching both "CASH" and "CARD" gives two rows, so
                        // the browse opens instead of guessing.
                        dsfound = cs.GetDataSetFromSql(Sql + " AND Code like '" + codeOnly + "%' ");
                        if (dsfound.Tables[0].Rows.Count == 1)
                        {
                            this.IntValue = HelperObject.ObjectToInt(dsfound.Tables[0].Rows[0]["Oid"]);
                        }
                        else
                        {
                            HandleBrowse();
                        }
                    }
                }
                else
                {
                    // do a browse if there is more than field. If you want to search by first and last nbame.
                    HandleBrowse();
                }
            }
            else
            {
                // Empty text also opens the browse, with no search fields filled in.
                HandleBrowse();
            }
        }

        /// <summary>
        /// Here you will setup the form to open up and the values to send invoke it, as well
        /// as a way to handle the callback with the selected data row.
        /// </summary>
        public override void HandleBrowse()
        {
            // Set before the form opens; BrowseAcceptCallback clears it again.
            InHandleBrowse = true;
            // Make sure this lost focus happens before the form opens
            this.Focus();

            ReceivableAccountTypeBrowse form = new ReceivableAccountTypeBrowse();
            form.InLookup = true;
            // The browse starts filtered to active types, matching the leave-time search.
            form.switchEdit_Active.Checked = true;

            string codeAndOrDescription = this.textEditCode.Text;
            if (String.IsNullOrEmpty(codeAndOrDescription) == false)
            {
                // Multi-word text goes into the keywords field and single-word text into the code
                // field; when the text is empty, both form fields keep their defaults.
                if (HelperString.FieldCount(codeAndOrDescription, ' ') > 1)
                {
                    form.upperCaseEdit_Code.Text = "";
                    form.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
                }
                else
                {
                    form.upperCaseEdit_Code.Text = this.textEditCode.Text;
                    form.upperCaseEdit_Keywords.Text = "";
                }
            }
            form.AcceptHandler = new Callback(this.BrowseAcceptCallback);
            form.CancelHandler = new Callback(this.BrowseCancelCallback);
            // The browse opens under the same MDI parent as the form hosting this lookup.
            form.MdiParent = this.ParentForm.MdiParent;
            form.Show();
        }

        public void EditCompleteCallback(object callBackObject)
        {
            if (!this.IsDisposed)
            {
                
                // After an edit is accepted, the value is reloaded so the shown code and
                // description reflect the saved changes; this is skipped once the control is
                // disposed.
                ReloadValue();

            }
        }

        /// <summary>
        /// Opens the edit form for the receivable account type currently held by this lookup.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                int oid = this.IntValue;

                ReceivableService rs = ClientApplicationManager.Instance.Factory.GetReceivableService();
                // Loads the account type for the current IntValue, with schema, so the edit form
                // can bind to it.
                DataSet ds = rs.GetReceivableAccountTypeDataSet(true, oid); // with schema
                ReceivableAccountTypeEdit editForm = new ReceivableAccountTypeEdit();
                editForm.MdiParent = this.ParentForm.MdiParent;
                editForm.DataSet = ds;
                editForm.AcceptHandler = new Callback(this.EditCompleteCallback);
                // Cancel reuses the browse cancel callback.
                editForm.CancelHandler = new Callback(this.BrowseCancelCallback);

                editForm.Show();
            }
            catch (System.Exception exception)
            {
                this.StatusStripText = exception.Message;
            }
        }

        #endregion StandardLookUpMethods
    }
}
