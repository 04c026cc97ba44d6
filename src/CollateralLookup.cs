using System;
using System.Data;
using System.Windows.Forms;
using Veldazo;
using Veldazo.VeldazoV7DataDefinition;
using Veldazo.LLC.Common.VeldazoV7DataDefinition;

namespace Veldazo {
    using System.ComponentModel;

    /// <summary>
    /// User control that has a textbox with drag and drop capabilities and validity checking.
    /// If you type a partial match in the textbox and tab out, it increments the value until it finds a match.
    /// It will also activate Collateral lookup if you space out or tab backward.
    /// </summary>
    public class CollateralLookup : LookUp {
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        /// <summary>
        /// constructor
        /// </summary>
        public CollateralLookup() {
            // {0} is filled with the selected oid to get the display text as "Code Description".
            SelectStatementFormat = @"SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Collateral WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;

        }

        /// <summary>
        /// perform search using the selected Collateral
        /// </summary>
        public void BrowseAcceptCallback(object callbackObject) {
            // Cleared before the disposed check so the flag is reset even if the owner has been
            // closed.
            InHandleBrowse = false;
            if (IsDisposed) {
                return;
            }
            try {
                CollateralDR dr = callbackObject as CollateralDR;
                if (dr != null) {
                    IntValue = dr.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                // Focus goes back to the control even when the browse returned something other
                // than a CollateralDR.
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
            // Only one word without spaces is tried as a code. An exact active match is tried
            // first, so a code such as "A" is not lost when "AB" also exists. After that a prefix
            // match is used only when it is unique.
            if (!string.IsNullOrEmpty(codeString) &&
                HelperString.FieldCount(codeString, ' ') == 1) {
                string sqlCode = HelperString.SqlSafe(codeString);
                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = service.GetDataSetFromSql(
                    "SELECT Oid FROM [Collateral] WHERE Active=1 AND Code = '" + sqlCode + "' ");
                if (dataSet.Tables[0].Rows.Count == 1) {
                    IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
                dataSet = service.GetDataSetFromSql(
                    "SELECT Oid FROM [Collateral] WHERE Active=1 AND Code like '" + sqlCode + "%' ");
                if (dataSet.Tables[0].Rows.Count == 1) {
                    IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }
            // Reached for empty text, text with several words, or no unique match, so a browse
            // opens instead of guessing.
            HandleBrowse();
        }

        /// <summary>
        /// Virtual function which allows a browse
        /// </summary>
        public override void HandleBrowse() {
            throw new Exception("Collateral lookup Handle Browse not implemented...");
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
            StatusStripText = "Not Yet Implemented CollateralLookUp::HandleEdit";
        }
    }
}
