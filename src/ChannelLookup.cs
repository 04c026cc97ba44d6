/*
 * A lookup control whose Value is a Channel Oid and which shows that channel's code and
 * description together. When the user leaves after typing, a single word that matches exactly one
 * active channel code sets Value at once. Any other text opens a ChannelBrowse window pre-filled
 * from it. The browse reports back through BrowseAcceptCallback, which sets Value from the chosen
 * ChannelDR. InHandleBrowse is set while a browse is open and cleared when the callback runs.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo
{
    public class ChannelLookup : LookUp
    {

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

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

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
        #endregion


        public ChannelLookup()
        {
            InitializeComponent();

            // {0} takes an Oid, and the row returned joins code and description with a space,
            // treating a missing part as empty, so code ABC with no description shows "ABC ".
            this.SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Channel WHERE oid = {0}";

            this.Factory = ClientApplicationManager.Instance.Factory;

            // The Description holds both code and desc - if we offered editing when clicked it would confuse
            // Use a Browse, or double click to view / add / edit etc.
            this.buttonEdit.Enabled = false;
        }

        public void BrowseAcceptCallback(Object callbackObject)
        {
            // The flag is cleared before the disposed check so it is reset even when the owning
            // form has already closed.
            this.InHandleBrowse = false;

            // Just in case the window has been closed
            if (this.IsDisposed)
            {
                return;
            }
            try
            {
                // A callback object that is not a ChannelDR leaves Value unchanged but still
                // returns focus to the control.
                ChannelDR channelDR = callbackObject as ChannelDR;
                if (channelDR != null)
                {
                    this.Value = channelDR.Oid;

                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }


                // Returning focus to this control should NOT create a button_Click
                this.Focus();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }


        public override void HandleLeaveWhenTextChanged()
        {            
            string requestText = this.textEditCode.Text;
            // Only non-empty text that HelperString.FieldCount counts as one space-separated field
            // is tried as a code; "ABC" is tried, "ABC RETAIL" goes straight to the browse.
            if (!string.IsNullOrEmpty(requestText) && (HelperString.FieldCount(requestText, ' ') == 1))
            {
                requestText = HelperString.SqlSafe(requestText);

                CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();

                DataSet ds = service.GetDataSetFromSql("SELECT Oid FROM [Channel] WHERE Active=1 AND Code = '" + requestText + "' ");
                // Exactly one active match sets Value and stops; no match or several matches fall
                // through to the browse so the user can choose.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    this.Value = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }            
            HandleBrowse();
        }
        
        public override void HandleBrowse()
        {
            this.InHandleBrowse = true;
            this.Focus();

            Veldazo.ChannelBrowse channelBrowse = new Veldazo.ChannelBrowse();
            channelBrowse.InLookup = true;
            // The browse opens filtered to active channels.
            channelBrowse.switchEdit_Active.Checked = true;

            string codeText = this.textEditCode.Text;
            if (!string.IsNullOrEmpty(codeText))
            {
                // Multi-word text fills the keywords filter and a single word fills the code
                // filter, each clearing the other; empty text leaves both filters as the browse
                // sets them.
                if (HelperString.FieldCount(codeText, ' ') > 1)
                {
                    channelBrowse.upperCaseEdit_Code.Text = "";
                    channelBrowse.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
                }
                else
                {
                    channelBrowse.upperCaseEdit_Code.Text = this.textEditCode.Text;
                    channelBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }
            

            channelBrowse.AcceptHandler = new Callback(this.BrowseAcceptCallback);
            channelBrowse.CancelHandler = new Callback(this.BrowseCancelCallback);
            // The control must sit on a form; the browse opens as a child of that form's MDI
            // parent.
            channelBrowse.MdiParent = this.ParentForm.MdiParent;

            channelBrowse.Show();
        }
        public override void HandleClear()
        {
            // Zero is the empty Value, matching no saved channel.
            Value = 0;
        }
    }
}
