/*
 * Lookup control that shows a Region as "Code Description" for an oid and lets the user choose a
 * region by typing a code or through a browse form. Leaving the box after an edit runs
 * HandleLeaveWhenTextChanged, which takes a single active region by exact and then by prefix code
 * match, and otherwise calls HandleBrowse. The browse form returns its choice through
 * BrowseAcceptCallback, which sets IntValue. HandleEdit opens the region editor for that IntValue,
 * and EditCompleteCallback reloads the display after the editor is accepted.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Data;
using System.Drawing;

namespace Veldazo
{
    public class RegionLookup : LookUp
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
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

        public RegionLookup()
        {
            // The {0} placeholder takes the region oid. Coalesce stops a null Code or Description
            // from turning the whole concatenation into null, so a region with no Description
            // still shows its code.
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description " +
                "FROM Region WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
        }

        #region Browse
        public void BrowseAcceptCallback(Object callbackObject)
        {
            // Cleared before the disposed check so the flag does not stay set when the lookup
            // closed while browsing. A callback object that is not a RegionDR leaves IntValue
            // unchanged but still refocuses the control, and exceptions go to the status strip.
            InHandleBrowse = false;
            if (this.IsDisposed) return;
            try
            {
                RegionDR regionDR = callbackObject as RegionDR;
                if (regionDR != null)
                {
                    this.IntValue = regionDR.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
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
            // Only non-empty text that FieldCount reports as one space-separated field is resolved
            // here; multi-word or empty text goes straight to the browse form.
            if (!String.IsNullOrEmpty(textEditBoxValue) &&
                HelperString.FieldCount(textEditBoxValue, ' ') == 1)
            {
                string codeToSearch = HelperString.SqlSafe(textEditBoxValue);
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = commonService.GetDataSetFromSql("SELECT Oid FROM [Region] " +
                    "WHERE Active=1 AND Code = '" + codeToSearch + "' ");

                // Example: typing NTH first looks for exactly one active region coded NTH. With
                // zero or several matches, LIKE 'NTH%' runs and again only a single hit is taken;
                // otherwise the browse form opens prefilled with NTH.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }
                else
                {
                    ds = commonService.GetDataSetFromSql("SELECT Oid FROM [Region] " +
                        "WHERE Active=1 AND Code like '" + codeToSearch + "%' ");

                    if (ds.Tables[0].Rows.Count == 1)
                    {
                        this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                        return;
                    }

                }

            }
            this.HandleBrowse();
        }

        public override void HandleBrowse()
        {
            InHandleBrowse = true;
            this.Focus();

            // The browse form opens non-modally under the same MDI parent as the lookup's form, so
            // this method returns before a choice is made and the result arrives through the two
            // callbacks.
            RegionBrowse browseForm = new RegionBrowse();
            browseForm.InLookup = true;
            browseForm.DefaultsArePermittedOnForm = true;
            browseForm.GetDefaults();
            // Starts the browse with the active filter on, matching the Active=1 condition of the
            // typed-code queries.
            browseForm.switchEdit_Active.Checked = true;
            String textEditBoxValue = textEditCode.Text;
            if (string.IsNullOrEmpty(textEditBoxValue) == false)
            {
                // Multi-word text becomes browse keywords and single-word text becomes a code,
                // with the other box cleared.
                if (HelperString.FieldCount(textEditBoxValue, ' ') > 1)
                {
                    browseForm.upperCaseEdit_Code.Text = "";
                    browseForm.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
                }
                else
                {
                    browseForm.upperCaseEdit_Code.Text = this.textEditCode.Text;
                    browseForm.upperCaseEdit_Keywords.Text = "";
                }
            }
            browseForm.AcceptHandler = new Callback(this.BrowseAcceptCallback);
            browseForm.CancelHandler = new Callback(this.BrowseCancelCallback);
            browseForm.MdiParent = ParentForm.MdiParent;
            browseForm.Show();
        }
        #endregion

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
                // The editor is loaded with whatever record IntValue names, and any failure in
                // loading or opening it appears in the status strip.
                int Oid = this.IntValue;
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet ds = commonService.GetRegionDataSet(Oid);
                RegionEdit editForm = new RegionEdit();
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
        #endregion
    }
}
