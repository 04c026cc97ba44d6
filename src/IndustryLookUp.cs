/*
 * Provides a lookup control that resolves typed text to one active Industry record and stores its
 * Oid in IntValue. When the text changes, it first tries an exact active code, then a unique code
 * prefix. If neither matches, it opens IndustryBrowse in lookup mode, with the text placed in the
 * code or keyword filter. The browse window's accept callback sets IntValue and clears the
 * InHandleBrowse flag that HandleBrowse raised. HandleEdit opens IndustryEdit for the current Oid
 * and reloads the shown value when the edit completes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Veldazo;
using Veldazo.VeldazoV7DataDefinition;
using Veldazo.LLC.Common.VeldazoV7DataDefinition;

namespace Veldazo {
    public class IndustryLookUp : LookUp {
        /// <summary>
        /// constructor
        /// </summary>
        public IndustryLookUp() {
            // {0} is filled with the Oid to fetch the display text, which is "Code Description".
            SelectStatementFormat = @"SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Industry WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;


        }

        /// <summary>
        /// perform search using the selected Industry
        /// </summary>
        public void BrowseAcceptCallback(object callbackObject) {
            // The flag is cleared before the disposed check, so it is reset even when the control
            // has gone.
            InHandleBrowse = false;
            if (IsDisposed) {
                return;
            }
            try {
                IndustryDR dr = callbackObject as IndustryDR;
                if (dr != null) {
                    IntValue = dr.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            } catch (Exception e) {
                StatusStripText = e.Message;
            }
        }

        /// <summary>
        /// Whenever text is changed (or leaves), see if we can find a match by using the current text.
        /// </summary>
        public override void HandleLeaveWhenTextChanged() {
            string codeString = textEditCode.Text;
            // Only single-word text is matched directly; for example, "MAN" first looks for Code =
            // 'MAN', then for Code LIKE 'MAN%', and is accepted only when exactly one active row
            // is found; zero or several rows, or multi-word text, fall through to the browse
            // window.
            if (!string.IsNullOrEmpty(codeString) &&
                HelperString.FieldCount(codeString, ' ') == 1) {
                string sqlCode = HelperString.SqlSafe(codeString);
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = service.GetDataSetFromSql(
                    "SELECT Oid FROM [Industry] WHERE Active=1 AND Code = '" + sqlCode + "' ");
                if (dataSet.Tables[0].Rows.Count == 1) {
                    IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
                dataSet = service.GetDataSetFromSql(
                    "SELECT Oid FROM [Industry] WHERE Active=1 AND Code like '" + sqlCode + "%' ");
                if (dataSet.Tables[0].Rows.Count == 1) {
                    IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }
            HandleBrowse();
        }

        /// <summary>
        /// Virtual function which allows a browse
        /// </summary>
        public override void HandleBrowse() {
            // Marks that a browse window is open; BrowseAcceptCallback clears this mark.
            InHandleBrowse = true;

            this.Focus();
            IndustryBrowse window = new IndustryBrowse();
            window.InLookup = true;
            window.switchEdit_Active.Checked = true;
            string text = textEditCode.Text;
            if (!string.IsNullOrEmpty(text)) {
                // Multi-word text goes to the keyword filter and single-word text to the code
                // filter; with empty text, both filters are left at their defaults.
                if (HelperString.FieldCount(text, ' ') > 1) {
                    window.upperCaseEdit_Code.Text = "";
                    window.upperCaseEdit_Keywords.Text = textEditCode.Text;
                } else {
                    window.upperCaseEdit_Code.Text = textEditCode.Text;
                    window.upperCaseEdit_Keywords.Text = "";
                }
            }
            window.AcceptHandler = BrowseAcceptCallback;
            window.CancelHandler = BrowseCancelCallback;
            window.MdiParent = ParentForm.MdiParent;
            window.Show();
        }

        public void EditCompleteCallback(object callBackObject) {
            if (!this.IsDisposed) {
                // cause the original data source to refresh..
                ReloadValue();
            }
        }

        /// <summary>
        /// Virtual function which allows an edit of the current record via a full browse window
        /// </summary>
        public override void HandleEdit() {
            try {
                // Edits the record whose Oid is currently held in IntValue; cancelling the edit
                // uses the same cancel callback as the browse window.
                int selectedOid = this.IntValue;
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = service.GetIndustryDataSet(selectedOid);
                IndustryEdit windowEdit = new IndustryEdit();
                windowEdit.MdiParent = ParentForm.MdiParent;
                windowEdit.DataSet = dataSet;
                windowEdit.AcceptHandler = EditCompleteCallback;
                windowEdit.CancelHandler = BrowseCancelCallback;
                windowEdit.Show();
            } catch (Exception e) {
                StatusStripText = e.Message;
            }
        }
    }
}
