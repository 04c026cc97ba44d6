/*
 * A lookup control that turns typed text into a sales promotion oid. When the user leaves the box
 * after editing, it first tries an exact match on an active code, then a unique prefix match, and
 * otherwise opens a browse form pre-filtered by code or keywords. The browse and edit forms report
 * back through callbacks. BrowseAcceptCallback stores the chosen oid and clears the InHandleBrowse
 * flag that HandleBrowse sets. The text shown for a value comes from SelectStatementFormat, which
 * joins code and description for the oid put in place of {0}.
 */
using System;

namespace Veldazo
{
    public class SalesPromotionLookUp : LookUp
    {
        private System.ComponentModel.IContainer components;

        #region properties and construction

        public SalesPromotionLookUp()
        {
            // The {0} placeholder takes the oid. The coalesce calls stop a null Code or
            // Description from making the whole concatenation null, so a promotion with no
            // description still shows its code followed by a space.
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM SalesPromotion WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        #endregion


        #region control events

        public void BrowseAcceptCallback(object callbackObject)
        {
            // Cleared first so the flag resets even when the control has been disposed or the
            // callback object is not a promotion row.
            InHandleBrowse = false;
            if (this.IsDisposed) return;
            try
            {
                // A null or non-SalesPromotionDR object leaves IntValue unchanged, but focus still
                // returns to the control.
                SalesPromotionDR dR = callbackObject as SalesPromotionDR;
                if (dR != null)
                {
                    this.IntValue = dR.Oid;
                    this.ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            }
            catch (Exception e)
            {
                this.StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// look for a single active promotion matching the code,
        /// otherwise bring up a browse screen
        /// </summary>
        public override void HandleLeaveWhenTextChanged()
        {
            string fText = this.textEditCode.Text;
            // see if this is valid
            if (!string.IsNullOrEmpty(fText))
                if (HelperString.FieldCount(fText, ' ') == 1)
                {
                    // Only single-word text is tried as a code. For example "SPRING" can match
                    // directly, while "spring sale" skips both queries and goes to the browse form
                    // with keyword filtering.
                    string fCode = HelperString.SqlSafe(fText);
                    CommonService cmsv = ClientApplicationManager.Instance.Factory.GetCommonService();
                    System.Data.DataSet fDS = cmsv.GetDataSetFromSql(
                        "SELECT Oid FROM [SalesPromotion] WHERE Active=1 AND Code = '" + fCode + "' "
                           );
                    // Zero rows or several rows fall through to the prefix search rather than
                    // picking one.
                    if (fDS.Tables[0].Rows.Count == 1)
                    {
                        this.IntValue = HelperObject.ObjectToInt(fDS.Tables[0].Rows[0]["Oid"]);
                        return; // exact match found
                    }
                    // is there exactly one code starting with this text?
                    fDS = cmsv.GetDataSetFromSql(
                        "SELECT Oid FROM [SalesPromotion] WHERE Active=1 AND Code like '" + fCode + "%' "
                            );
                    // For example, typing "SUM" when active codes SUMMER and SUMMIT both exist
                    // returns two rows, so the browse form opens instead.
                    if (fDS.Tables[0].Rows.Count == 1)
                    {
                        this.IntValue = HelperObject.ObjectToInt(fDS.Tables[0].Rows[0]["Oid"]);
                        return;
                    }
                }
            // if no single match found bring up a browse screen
            this.HandleBrowse();
        }


        public override void HandleBrowse()
        {
            // Set before the browse form opens; BrowseAcceptCallback clears it when a row is
            // accepted.
            InHandleBrowse = true;
            this.Focus();
            // open a browse form
            SalesPromotionBrowse sb = new SalesPromotionBrowse();
            sb.InLookup = true;
            // The browse starts filtered to active promotions, matching the Active=1 queries used
            // when leaving the text box.
            sb.switchEdit_Active.Checked = true;
            string fText = this.textEditCode.Text;
            // see if we can anything in the default
            if (!string.IsNullOrEmpty(fText))
            {
                // This uses the same space-separated word count as HandleLeaveWhenTextChanged.
                // Only one of the two filter boxes is ever filled.
                if (HelperString.FieldCount(fText, ' ') > 1)
                {
                    // more than one word then its a keyword, filter using keywords
                    sb.upperCaseEdit_Code.Text = ""; // so we dont get multiple filters
                    sb.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    // otherwise give priority to Code                    
                    sb.upperCaseEdit_Code.Text = textEditCode.Text;
                    sb.upperCaseEdit_Keywords.Text = ""; // so we dont get multiple filters
                }
            }
            sb.AcceptHandler = new Callback(BrowseAcceptCallback);
            sb.CancelHandler = new Callback(BrowseCancelCallback);
            // The control must sit on a form that has a ParentForm. The browse form opens as a
            // sibling MDI child and Show returns at once, so the result arrives only through the
            // callbacks.
            sb.MdiParent = this.ParentForm.MdiParent;
            sb.Show();
        }
        public void EditCompleteCallback(object callBackObject)
        {
            // Redisplays the value after editing. This is skipped if the control was disposed
            // while the edit form was open.
            if (!IsDisposed) ReloadValue();
        }
        public override void HandleEdit()
        {
            try
            {
                // The dataset is loaded before the form is created, so a failing load reports to
                // the status strip and no edit form opens.
                int oid = this.IntValue;
                ReceivableService rsv = ClientApplicationManager.Instance.Factory.GetReceivableService();
                System.Data.DataSet fDS = rsv.GetSalesPromotionDataSet(oid);
                SalesPromotionEdit form = new SalesPromotionEdit();
                form.MdiParent = this.ParentForm.MdiParent;
                form.DataSet = fDS;
                form.AcceptHandler = new Callback(EditCompleteCallback);
                // Cancelling the edit goes through the same cancel callback as the browse form.
                form.CancelHandler = new Callback(BrowseCancelCallback);
                form.Show();
            }
            catch (Exception e)
            {
                StatusStripText = e.Message;
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
    }
}
