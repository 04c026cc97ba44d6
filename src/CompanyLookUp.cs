/*
 * Provides a company lookup control that resolves typed text to a company oid, either directly or
 * by opening a company browse window. When the user leaves after changing the text, a single-word
 * entry is matched against active company codes. A failed match, or text with several words, falls
 * back to the browse window. The browse window reports the chosen row back through
 * BrowseAcceptCallback. The edit path opens the current company in an editor and reloads the
 * displayed value when that editor is accepted.
 */
namespace Veldazo
{
    using System;
    using System.Data;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class CompanyLookUp: LookUp
    {
        #region Constructors

        public CompanyLookUp() : base()
        {
            // The placeholder takes the company oid. Coalesce keeps a missing code or description
            // from turning the whole concatenated text into null.
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Company WHERE oid = {0}";
            Factory = VeldazoClient.ClientApplicationManager.Instance.Factory;
        }
        #endregion Constructors

        #region Accept, Cancel handlers

        #region Browse

        public void BrowseAcceptCallback(object callbackObject)
        {
            // The flag is cleared before the disposed check, so it resets even when the control is
            // already gone.
            InHandleBrowse = false;
            if (this.IsDisposed) { return; }

            try
            {
                // Any callback object that is not a CompanyDR casts to null, which leaves IntValue
                // unchanged while focus is still returned.
                CompanyDR returnDR = callbackObject as CompanyDR;
                if (returnDR != null)
                {
                   IntValue = returnDR.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        #endregion Browse

        #endregion Accept, Cancel handlers

        #region Overrides
        public override void HandleLeaveWhenTextChanged()
        {
            string text = textEditCode.Text;
            // Only single-word text is tried as an exact code. For example, "ACME" is looked up,
            // while "ACME LTD" goes straight to the browse window.
            if (!string.IsNullOrEmpty(text) && HelperString.FieldCount(text, ' ') == 1)
            {
                text = HelperString.SqlSafe(text);
                CommonService cs = VeldazoClient.ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet lookupDataSet = cs.GetDataSetFromSql("SELECT Oid FROM [Company] WHERE Active=1 AND Code = '" + text + "' ");
                // Exactly one active match is required. Zero matches or duplicate codes both fall
                // through to HandleBrowse.
                if (lookupDataSet.Tables[0].Rows.Count == 1)
                {
                    IntValue = HelperObject.ObjectToInt(lookupDataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }
            HandleBrowse();
        }
        public override void HandleBrowse()
        {
            // The flag stays set until BrowseAcceptCallback clears it.
            InHandleBrowse = true;
            this.Focus();
            CompanyBrowse cb = new CompanyBrowse() ;
            cb.InLookup = true;
            cb.switchEdit_Active.Checked = true;
            string locate = textEditCode.Text;
            if (!string.IsNullOrEmpty(locate))
            {
                // Multi-word text seeds the keyword filter and a single word seeds the code
                // filter, with the other filter cleared.
                if (HelperString.FieldCount(locate, ' ') > 1)
                {
                    cb.upperCaseEdit_Code.Text = "";
                    cb.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    cb.upperCaseEdit_Code.Text = textEditCode.Text;
                    cb.upperCaseEdit_Keywords.Text = "";
                }
            }
            cb.AcceptHandler = new Callback(this.BrowseAcceptCallback);
            cb.CancelHandler = new Callback(this.BrowseCancelCallback);
            // The browse window opens under the same MDI parent as the form hosting this control.
            cb.MdiParent = this.ParentForm.MdiParent;
            cb.Show();
        }
        #region Edit

        public void EditCompleteCallback(object callBackObject)
        {
            if (!this.IsDisposed)
            {
                // Reloading after the editor is accepted refreshes the shown code and description
                // from the saved company.
                ReloadValue();
            }
        }
        public override void HandleEdit()
        {
            try
            {
                // The editor is loaded with the company currently selected here, and any load
                // failure is shown in the status strip.
                int oidCompany = this.IntValue;
                CommonService cs = VeldazoClient.ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = cs.GetCompanyDataSet(true, oidCompany);

                CompanyEdit companyEdit = new CompanyEdit();
                companyEdit.MdiParent = this.ParentForm.MdiParent;
                companyEdit.DataSet = ds;
                companyEdit.AcceptHandler = new Callback(EditCompleteCallback);
                companyEdit.CancelHandler = new Callback(BrowseCancelCallback);
                companyEdit.Show();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }
        #endregion Edit
        #endregion Overrides
    }
}
