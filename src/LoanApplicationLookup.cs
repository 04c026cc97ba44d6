/*
 * A look-up control for LoanApplication records that shows "Code Description" for its stored Oid.
 * When the user leaves after typing a single word, it tries an exact active code match and then a
 * prefix match. It takes the Oid only when exactly one row matches, and otherwise falls back to
 * HandleBrowse. Callbacks from browse and edit windows do nothing further once the control is
 * disposed.
 */
using System;
using System.Windows.Forms;

namespace Veldazo
{
    public class LoanApplicationLookup : LookUp
    {
        private System.ComponentModel.IContainer components;

        public LoanApplicationLookup()
        {
            // coalesce keeps a null Code or Description from making the whole concatenation null.
            // The base class fills {0} with the Oid through String.Format.
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description " +
                                    "FROM LoanApplication WHERE oid = {0}";

            Factory = ClientApplicationManager.Instance.Factory;
        }

        public void BrowseAcceptCallback(object callbackObject)
        {
            // The flag is cleared before the disposed check, so a closed browse never leaves it
            // set.
            InHandleBrowse = false;

            if (this.IsDisposed)
            {
                return;
            }

            try
            {

                LoanApplicationDR dr = callbackObject as LoanApplicationDR;

                if (dr != null)
                {
                    // Setting IntValue loads the display text. A parent browse window then reruns
                    // its search if AutoCallHandleSearch is set.
                    IntValue = dr.Oid;
                    this.ChechAndCallHandleSearchThisControlInABrowseWindow();

                }

                this.Focus();
            }
            catch (System.Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        public override void HandleLeaveWhenTextChanged()
        {
            string LastTypedText = textEditCode.Text;

            // Only text that FieldCount counts as one space-separated field is searched, so the
            // shown "Code Description" text goes straight to HandleBrowse.
            if (!String.IsNullOrEmpty(LastTypedText) && HelperString.FieldCount(LastTypedText, ' ') == 1)
            {

                String sqlSafeCode = HelperString.SqlSafe(LastTypedText);
                CommonService myCommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                System.Data.DataSet ds = myCommonService.GetDataSetFromSql("SELECT Oid FROM [LoanApplication] WHERE Active=1 AND Code = '" + sqlSafeCode + "' ");
               
                // The exact match comes first: with codes "AB1" and "AB12", typing "AB1" picks
                // AB1, although the prefix query would return two rows.
                if (ds.Tables[0].Rows.Count == 1) {
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }

                // Typing "AB" when only "AB12" starts with it selects AB12. Zero or several
                // matches fall through to HandleBrowse.
                ds = myCommonService.GetDataSetFromSql("SELECT Oid FROM [LoanApplication] WHERE Active=1 AND Code like '" + sqlSafeCode + "%' ");

                if (ds.Tables[0].Rows.Count == 1) {
            
                    IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }

            }

            HandleBrowse();

        }

        public override void HandleBrowse()
        {
            throw new System.Exception("Not Yet Implemented LoanApplicationLookUp::HandleBrowse");
        }

        public void EditCompleteCallback(object callBackObject)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // ReloadValue re-reads the description, so changes made in the edit window show in the
            // box.
            ReloadValue();

        }

        public override void HandleEdit()
        {

            try
            {
                throw new System.Exception("Not Yet Implemented LoanApplicationLookUp::HandleEdit");
                
            }
            catch (System.Exception ex)
            {
                StatusStripText = ex.Message;
            }

        }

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
            this.AutoScaleMode = AutoScaleMode.Font;
        }

    }
}
