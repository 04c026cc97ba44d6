/*
 * Lookup control for StockBranch records that displays "stock code, first description line, branch
 * description" for the chosen oid. Typing a code and leaving the box resolves a unique StockBranch
 * by exact and then by prefix code match; anything else opens the stock browse form, whose choice
 * comes back through BrowseAcceptCallback. HandleEdit opens the stock branch editor for the
 * current IntValue, and EditCompleteCallback refreshes the display after that editor is accepted.
 * Unlike RegionLookup, the typed-code queries here apply no Active filter.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Controls;
using System.Drawing;
using System.Drawing.Printing;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace Veldazo
{
    public class StockBranchLookUp : LookUp
    {
        private System.ComponentModel.IContainer components;

        public StockBranchLookUp()
        {
            // The LEFT JOINs keep the row even when its Stock or Branch is missing, and coalesce
            // turns missing parts into empty strings. Example: stock code ABC, first line Widget
            // and branch North give "ABC Widget, North".
            SelectStatementFormat = "SELECT (coalesce(Stock.Code,'') +' '+ coalesce(Stock.DescriptionLineOne,'') + ', ' + coalesce(Branch.Description,'') ) as Description " +
                "FROM StockBranch LEFT JOIN Stock ON StockBranch.Stock=Stock.Oid LEFT JOIN Branch ON StockBranch.Branch=Branch.Oid " +
                "WHERE StockBranch.oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        #region Browse
        public void BrowseAcceptCallback(Object callbackObject)
        {
            // Cleared first so the flag does not stay set when the lookup was disposed while
            // browsing. A callback object that is not a StockBranchDR changes nothing but focus,
            // and exceptions go to the status strip.
            InHandleBrowse = false;
            if (this.IsDisposed) return;
            try
            {
                StockBranchDR stockBranchDR = callbackObject as StockBranchDR;
                if (stockBranchDR != null)
                {
                    this.IntValue = stockBranchDR.Oid;
                    this.ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        public override void HandleLeaveWhenTextChanged()
        {
            String textEditBoxValue = textEditCode.Text;
            // Only non-empty text that FieldCount reports as one field is looked up. Multi-word or
            // empty text goes to the browse form instead.
            if (!String.IsNullOrEmpty(textEditBoxValue) &&
                HelperString.FieldCount(textEditBoxValue, ' ') == 1)
            {
                string codeToSearch = HelperString.SqlSafe(textEditBoxValue);
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();

                DataSet ds = commonService.GetDataSetFromSql("SELECT Oid FROM [StockBranch] " +
                        "WHERE Code = '" + codeToSearch + "' ");

                // Example: typing AB that matches one Code exactly sets that oid. If none or
                // several match exactly, a single LIKE 'AB%' hit is used; zero or two or more
                // prefix hits open the browse form.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                }
                else
                {
                    ds = commonService.GetDataSetFromSql("SELECT Oid FROM [StockBranch] " +
                        "WHERE Code LIKE '" + codeToSearch + "%' ");
                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    }
                    else
                    {
                        this.HandleBrowse();
                    }
                }
            }
            else
            {
                this.HandleBrowse();
            }
        }

        public override void HandleBrowse()
        {
            InHandleBrowse = true;
            this.Focus();
            
            StockBrowse browseForm = new StockBrowse();
            browseForm.DefaultsArePermittedOnForm = true;
            browseForm.GetDefaults();
            browseForm.InLookup = true;
            String textEditBoxValue = textEditCode.Text;
            if (string.IsNullOrEmpty(textEditBoxValue) == false)
            {
                // Multi-word text is passed as keywords and single-word text as a code, with the
                // other box cleared.
                if (HelperString.FieldCount(textEditBoxValue, ' ') > 1)
                {
                    browseForm.upperCaseEdit_Code.Text = "";
                    browseForm.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    browseForm.upperCaseEdit_Code.Text = textEditCode.Text;
                    browseForm.upperCaseEdit_Keywords.Text = "";
                }
            }
            browseForm.AcceptHandler = new Callback(this.BrowseAcceptCallback);
            browseForm.CancelHandler = new Callback(this.BrowseCancelCallback);
            browseForm.MdiParent = ParentForm.MdiParent;
            // Opens maximised as a non-modal child of the same MDI parent. The grid is loaded
            // right after Show only when text was entered, so the prefilled code or keywords are
            // searched at once; with an empty entry, loading is left to the browse form.
            browseForm.MaximiseHeight = true;
            browseForm.MaximiseWidth = true;
            browseForm.Show();
            if (string.IsNullOrEmpty(textEditBoxValue) == false)
                browseForm.LoadDataSetAndAssignToGrid();
        }
        #endregion

        /// <summary>
        /// Refreshes the display text after the editor opened by HandleEdit accepts, unless this
        /// lookup was disposed in the meantime.
        /// </summary>
        public void EditCompleteCallback(Object callBackObject)
        {
            if (!this.IsDisposed)
                ReloadValue();
        }

        #region Edit
        public override void HandleEdit()
        {
            try
            {
                // Loads the StockBranch data set for the current IntValue and opens the editor
                // non-modally; any failure is reported in the status strip.
                int Oid = this.IntValue;
                StockService stockService = ClientApplicationManager.Instance.Factory.GetStockService();
                DataSet ds = stockService.GetStockBranchDataSet(Oid);;

                    StockBranchEdit editForm = new StockBranchEdit();
                    editForm.MdiParent = ParentForm.MdiParent;
                    editForm.DataSet = ds;
                    editForm.AcceptHandler = new Callback(this.EditCompleteCallback);
                    editForm.CancelHandler = new Callback(this.BrowseCancelCallback);
                    editForm.Show();
                
            }
            catch (Exception ex)
            {
                this.StatusStripText = ex.Message;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit Dispose call, then lets the
            // base class release its own resources.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
        #endregion

    }
}
