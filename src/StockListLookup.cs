/*
 * A lookup control for stock list items. It shows the code and description for the chosen Oid
 * through SelectStatementFormat. When the user leaves after typing, single-word text is resolved
 * to an Oid by an exact match on Code and then a prefix match; anything else opens a
 * StockListBrowse seeded from the text. The browse's accept callback sets IntValue and ends the
 * browse. HandleEdit opens StockListEdit on the current Oid and reloads the shown value when the
 * edit is accepted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Veldazo
{
    public class StockListLookup : LookUp
    {
        private System.ComponentModel.IContainer components;

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public StockListLookup()
        {
            InitializeComponent();

            // {0} is filled with the Oid. coalesce stops a null Code or Description from nulling
            // the whole joined text; for example, code AB1 with a null description shows "AB1 ".
            this.SelectStatementFormat =
                "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM StockList WHERE oid = {0}";
            this.Factory = ClientApplicationManager.Instance.Factory;
        }

        /// <summary>
        /// Clears the browse state before anything else, so the browse ends even if the control is
        /// already disposed or the result is not a StockListDR. Only a StockListDR sets IntValue.
        /// </summary>
        public void BrowseAcceptCallback(object callbackObject)
        {
            InHandleBrowse = false;
            ActiveBrowseForm = null;

            // dont do anything if there isnt a window
            if (this.IsDisposed)
                return;

            try
            {
                StockListDR stockListDR = callbackObject as StockListDR;

                if (stockListDR != null)
                {
                    this.IntValue = stockListDR.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }

                // keep the form visual
                this.Focus();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Text starting with * or /, text of several words, and text with no single match all fall
        /// through to HandleBrowse. For example, with codes AB and ABC, typing AB matches exactly;
        /// typing A finds two prefix matches and so opens the browse.
        /// </summary>
        public override void HandleLeaveWhenTextChanged()
        {
            string enteredText = this.textEditCode.Text;

            if (!string.IsNullOrEmpty(enteredText))
            {
                if (!enteredText.StartsWith("*") && !enteredText.StartsWith("/"))
                {
                    if (HelperString.FieldCount(enteredText, ' ') == 1)
                    {
                        // drop accroos anyting presenting a security risk

                        // here we are attempting to find an exact match of the value entered
                        // a) on the code field
                        string code = HelperString.SqlSafe(enteredText);
                        CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
                        // The declared nvarchar length equals the code's length. The prefix query
                        // below adds one to it for the appended %.
                        string sql = string.Format(@"EXEC sp_executesql N'SELECT Oid FROM [StockList] 
				WHERE Code = @Code', N'@Code nvarchar({0})', @Code = N'{1}'", code.Length, code);

                        DataSet ds = service.GetDataSetFromSql(sql);

                        // Only exactly one row is taken; zero or several rows move on to the next
                        // step.
                        if (ds.Tables[0].Rows.Count == 1)
                        {
                            // got one row mate
                            this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                            return;
                        }

                        // attempt to match on the start of the code
                        sql = string.Format(@"EXEC sp_executesql N'SELECT Oid FROM [StockList] 
				WHERE Code LIKE @Code', N'@Code nvarchar({0})', @Code = N'{1}'", code.Length + 1, code + "%");

                        ds = service.GetDataSetFromSql(sql);

                        if (ds.Tables[0].Rows.Count == 1)
                        {
                            // got one row mate
                            this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                            return;
                        }
                    }
                }
            }

            HandleBrowse();
        }

        /// <summary>
        /// Opens a non-modal StockListBrowse whose accept and cancel callbacks return here, and
        /// marks the browse as active until the accept callback clears it. The typed text seeds the
        /// search: several words go to the keywords field; * clears both fields; /abc puts abc in
        /// the keywords; any other text goes to the code field. Empty text keeps the defaults
        /// loaded by GetDefaults.
        /// </summary>
        public override void HandleBrowse()
        {
            InHandleBrowse = true;

            // pop off that flakey indicator
            this.Focus();

            StockListBrowse stockListBrowse = new StockListBrowse();

            stockListBrowse.DefaultsArePermittedOnForm = true;
            stockListBrowse.GetDefaults();
            // The browse is placed under the same MDI parent as the form hosting this control.
            stockListBrowse.MdiParent = this.ParentForm.MdiParent;

            stockListBrowse.MaximiseWidth = true;
            stockListBrowse.MaximiseHeight = true;
            stockListBrowse.InLookup = true;
            stockListBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
            stockListBrowse.CancelHandler = new Callback(BrowseCancelCallback);

            string enteredText = textEditCode.Text;

            // are we using default value, or seeding to start search navigation
            if (!string.IsNullOrEmpty(enteredText))
            {
                // is this a search string delimited by alphanumerics
                if (HelperString.FieldCount(enteredText, ' ') > 1)
                {
                    // set the code field to be empty - and transfter the value to 
                    // the keywords fields
                    stockListBrowse.upperCaseEditCode.Text = "";
                    stockListBrowse.upperCaseEditKeywords.Text = this.textEditCode.Text;
                }
                else
                {
                    // if they hae passed *, show em everything
                    if (enteredText.StartsWith("*"))
                    {
                        // set the code field to be empty
                        stockListBrowse.upperCaseEditCode.Text = "";
                        stockListBrowse.upperCaseEditKeywords.Text = "";
                    }
                    else
                    {
                        // if they have passed / - seed the search on the keywords
                        if (enteredText.StartsWith("/"))
                        {
                            // set the code field to empty and the keywords from
                            // the second character after the /
                            stockListBrowse.upperCaseEditCode.Text = "";
                            stockListBrowse.upperCaseEditKeywords.Text = enteredText.Substring(1);
                        }
                        else
                        {
                            // seed the search on the code
                            stockListBrowse.upperCaseEditCode.Text = enteredText;
                            stockListBrowse.upperCaseEditKeywords.Text = "";
                        }
                    }
                }
            }

            this.RefreshTextDetails();

            // Per the comment below, the data is loaded only after Show.
            stockListBrowse.Show();
            //.. force complete refresh when first entering, just creating the data class and showing form
            // does some weird optimisations as its doesnt actual bind the datasource to the form untill
            // the form is shown, thus any change events attached
            stockListBrowse.LoadDataSetAndAssignToGrid();

            this.ActiveBrowseForm = stockListBrowse;
        }

        /// <summary>
        /// Only a status message is shown; no summary form is opened.
        /// </summary>
        public override void HandleViewSummary()
        {
            // there is no summary for this lookup
            this.StatusStripText = "method or operation not implemented.";
        }

        /// <summary>
        /// The disposed check matters because the edit form can outlive this control.
        /// </summary>
        public void EditCompleteCallback(object callBackObject)
        {
            // dont do anything if this window has been closed
            if (!this.IsDisposed)
                ReloadValue();   // repopulate the detail records
        }

        /// <summary>
        /// Loads the stock list data for the current IntValue and shows StockListEdit without
        /// blocking. Accepting the edit reloads this control's text; cancelling uses the same
        /// handler as a cancelled browse. Errors appear in the status strip.
        /// </summary>
        public override void HandleEdit()
        {
            try
            {
                int intToPass = this.IntValue;

                StockService service = ClientApplicationManager.Instance.Factory.GetStockService();
                DataSet stockListDataSet = service.GetStockListDataSet(intToPass);

                StockListEdit stockListEdit = new StockListEdit();

                stockListEdit.MdiParent = this.ParentForm.MdiParent;
                stockListEdit.DataSet = stockListDataSet;

                stockListEdit.AcceptHandler = new Callback(EditCompleteCallback);
                stockListEdit.CancelHandler = new Callback(BrowseCancelCallback);
                stockListEdit.Show();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }
    }
}
