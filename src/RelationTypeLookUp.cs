/*
 * Lookup control for relation types. It shows a record's code and description through
 * SelectStatementFormat and turns typed text into an Oid when the control is left. When the text
 * doesn't resolve, it opens a RelationTypeBrowse window whose accept callback writes the chosen
 * Oid back. A single word is tried first as an exact code and then as a code prefix among active
 * rows, and only a unique match is taken. InHandleBrowse is set while the browse window is open
 * and is cleared when its accept callback arrives.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;





namespace Veldazo
{
    public class RelationTypeLookup : LookUp
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        public RelationTypeLookup()
        {
            // {0} is filled with the Oid; coalesce keeps a null Code or Description from blanking
            // the whole shown text.
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM RelationType WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        public void BrowseAcceptCallback(object callbackObject)
        {
            // The flag is cleared before the disposed check, so it is reset even if the control
            // was closed while the browse window was open.
            InHandleBrowse = false;
            if (this.IsDisposed)
            {
                return;
            }
            try
            {
                // A callback object of any other type leaves IntValue unchanged, but focus still
                // returns to the control.
                RelationTypeDR relationTypeDR = callbackObject as RelationTypeDR;
                if (relationTypeDR != null)
                {
                    IntValue = relationTypeDR.Oid;

                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        public override void HandleLeaveWhenTextChanged()
        {
            string code = this.textEditCode.Text;

            // Only single-word text is resolved directly: "AB" is queried, while "AB CD" goes
            // straight to the browse window as keywords.
            if (!string.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
            {
                string lookUpCode = HelperString.SqlSafe(code);
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                DataSet resultDataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [RelationType] WHERE Active=1 AND Code = '" + lookUpCode + "' ");
                // Exactly one exact match wins; zero or several matches fall through to the prefix
                // query.
                if (resultDataSet.Tables[0].Rows.Count == 1)
                {
                    IntValue = HelperObject.ObjectToInt(resultDataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }

                resultDataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [RelationType] WHERE Active=1 AND Code like '" + lookUpCode + "%' ");
                // With active codes AB1 and AB2, "AB" matches two rows, so the browse window opens
                // instead.
                if (resultDataSet.Tables[0].Rows.Count == 1)
                {
                    IntValue = HelperObject.ObjectToInt(resultDataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }

            }

            // Reached for empty text, multi-word text, or when neither query finds a unique row.
            this.HandleBrowse();
        }

        public override void HandleBrowse()
        {
            InHandleBrowse = true;
            this.Focus();
            RelationTypeBrowse relationTypeBrowse = new RelationTypeBrowse();

            relationTypeBrowse.InLookup = true;

            relationTypeBrowse.DefaultsArePermittedOnForm = true;
            relationTypeBrowse.GetDefaults();

            // The browse starts on active rows, like the Active=1 filter of the leave queries.
            relationTypeBrowse.switchEdit_Active.Checked = true;

            string lookUp = this.textEditCode.Text;
            if (!string.IsNullOrEmpty(lookUp))
            {
                // Multi-word text fills the keywords box and clears the code box; a single word
                // does the reverse.
                if (HelperString.FieldCount(lookUp, ' ') > 1)
                {
                    relationTypeBrowse.upperCaseEdit_Code.Text = "";
                    relationTypeBrowse.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
                }
                else
                {
                    relationTypeBrowse.upperCaseEdit_Code.Text = this.textEditCode.Text;
                    relationTypeBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }



            relationTypeBrowse.AcceptHandler = BrowseAcceptCallback;
            relationTypeBrowse.CancelHandler = BrowseCancelCallback;


            // The browse joins the MDI parent of the form hosting this control, so the control
            // must sit on a form.
            relationTypeBrowse.MdiParent = this.ParentForm.MdiParent;
            relationTypeBrowse.Show();
        }
    }
}
