/*
 * Lookup control for stock groups. It shows the chosen group as its code and description through
 * SelectStatementFormat, with the oid filled in. When the typed text changes and focus leaves, a
 * single word is resolved first by exact active code and then by a unique code prefix. Anything
 * else opens a browse window seeded with the text. That window's accept callback sets IntValue
 * from the StockGroupDR it returns. Edit opens the current group in StockGroupEdit and reloads the
 * display once the edit is accepted.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;

using Veldazo.Report.Common;

using Infrastructure;
using InfrastructureUI;
using WindowsUIUtility;


namespace Veldazo
{
    public class StockGroupLookUp : LookUp
    {
        public StockGroupLookUp()
            : base()
        {
            // coalesce keeps a missing code or description from turning the whole display text
            // null.
            this.SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM StockGroup WHERE oid = {0}";
            this.Factory = ClientApplicationManager.Instance.Factory;
        }


        #region Host Callbacks
        public void BrowseAcceptCallback(object callbackObject)
        {
            // The browse flag is cleared before the disposal check, so it resets even if the
            // control is gone.
            InHandleBrowse = false;
            if (IsDisposed)
            {
                return;
            }

            try
            {
                StockGroupDR stockGroupDR = callbackObject as StockGroupDR;
                if (stockGroupDR != null)
                {
                    this.IntValue = stockGroupDR.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                // Focus returns to the control even when the callback object is not a
                // StockGroupDR.
                this.Focus();
            }
            catch (System.Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
        #endregion

        #region overrides
        public override void HandleLeaveWhenTextChanged()
        {
            string text = textEditCode.Text;
            // FieldCount of 1 means a single space-free word; multi-word text skips the queries
            // and goes to the browse window as keywords.
            if (!String.IsNullOrEmpty(text) && HelperString.FieldCount(text, ' ') == 1)
            {
                // The text goes through HelperString.SqlSafe before being placed inside the quoted
                // literal.
                string sqlText = HelperString.SqlSafe(text);
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                var dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [StockGroup] WHERE Active=1 AND Code = '" + sqlText + "' ");
                // Only one exact match is accepted; two active groups sharing a code fall through
                // to the prefix search.
                if (dataSet.Tables[0].Rows.Count == 1) {
                    this.IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                }
                else
                {
                    // For example, "AB" matching both AB1 and ABC returns two rows, so the browse
                    // window opens instead of guessing.
                    dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [StockGroup] WHERE Active=1 AND Code like '" + sqlText + "%' ");
                    if (dataSet.Tables[0].Rows.Count == 1)
                    {
                        this.IntValue = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                        return;
                    }

                    HandleBrowse();
                }
            }
            else
            {
                HandleBrowse();
            }
        }

        public override void HandleBrowse()
        {
            // The flag set here stays on until BrowseAcceptCallback clears it.
            InHandleBrowse = true;
            Focus();

            StockGroupBrowse stockGroupBrowse = new StockGroupBrowse();
            stockGroupBrowse.InLookup = true;

            // The browse window starts filtered to active groups, matching the Active=1 condition
            // in the lookup queries.
            stockGroupBrowse.switchEdit_Active.Checked = true;

            string text = textEditCode.Text;

            if (!String.IsNullOrEmpty(text))
            {
                // Multi-word text fills only the keywords filter and a single word fills only the
                // code filter; empty text leaves both at the browse window's defaults.
                if (HelperString.FieldCount(text, ' ') > 1)
                {
                    stockGroupBrowse.upperCaseEdit_Code.Text  = "";
                    stockGroupBrowse.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
                }
                else
                {
                    stockGroupBrowse.upperCaseEdit_Code.Text = this.textEditCode.Text;
                    stockGroupBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }

            stockGroupBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
            stockGroupBrowse.CancelHandler = new Callback(BrowseCancelCallback);
            // The browse window opens under the same MDI parent as the form hosting this control.
            stockGroupBrowse.MdiParent = this.ParentForm.MdiParent;
            stockGroupBrowse.MaximiseHeight = true;
            stockGroupBrowse.MaximiseWidth = true;
            stockGroupBrowse.Show();
        }

        #region handle edit

        /// <summary>
        /// ReloadValue refreshes the displayed code and description after the edit form is
        /// accepted.
        /// </summary>
        public void EditCompleteCallback(Object callBackObject)
        {
            if (!IsDisposed)
            {
                ReloadValue();
            }
        }


        public override void HandleEdit()
        {
            try
            {
                int oid = this.IntValue;

                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                var dataSet = stockService.GetStockGroupDataSet(true, oid);

                StockGroupEdit stockGroupEdit = new StockGroupEdit();
                stockGroupEdit.MdiParent = this.ParentForm.MdiParent;

                stockGroupEdit.DataSet = dataSet;
                stockGroupEdit.AcceptHandler = new Callback(EditCompleteCallback);
                stockGroupEdit.CancelHandler = new Callback(BrowseCancelCallback);
                stockGroupEdit.Show();
            }
            catch (System.Exception ex)
            {
                // Failures while loading or opening the edit form are shown in the status strip
                // and no form is opened.
                StatusStripText = ex.Message;
            }
        }
        #endregion

        #endregion
    }
}
