/*
 * Lookup control holding an EntityGroup oid. When typed text changes and focus leaves, a single
 * word is matched exactly against active codes; otherwise an EntityGroupBrowse opens in lookup
 * mode with the text preset as code or keywords, and the accepted EntityGroupDR supplies the oid.
 * The base LookUp gets a select format with a {0} placeholder for the oid to fetch display text.
 * HandleEdit opens EntityGroupEdit on the current oid and reloads the value when it is accepted.
 */
namespace Veldazo
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Veldazo;

    public class EntityGroupLookup : LookUp
    {
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = AutoScaleMode.Font;
        }

        public EntityGroupLookup()
        {
            this.InitializeComponent();
            // Display text is the code, a space, then the description of the group whose oid fills
            // {0}.
            this.SelectStatementFormat = "SELECT coalesce(Code,'\') +' '+ coalesce(Description,'\') as Description FROM EntityGroup WHERE oid = {0}";
            this.Factory = ClientApplicationManager.Instance.Factory;
        }

        /// <summary>
        /// InHandleBrowse is cleared before the disposed check, so it is reset even when the
        /// control has gone. A callback object that is not an EntityGroupDR leaves the value
        /// unchanged but still refocuses the control.
        /// </summary>
        public void BrowseAcceptCallback(object callbackObject)
        {
            this.InHandleBrowse = false;
            if (!base.IsDisposed)
            {
                try
                {
                    EntityGroupDR gr = callbackObject as EntityGroupDR;
                    if (gr != null)
                    {
                        base.IntValue = gr.Oid;
                        base.ChechAndCallHandleSearchThisControlInABrowseWindow();
                    }
                    this.Focus();
                }
                catch (Exception exception)
                {
                    base.StatusStripText = exception.Message;
                }
            }
        }

        /// <summary>
        /// Text of one word is matched exactly against active codes; exactly one match sets Value
        /// and stops. Empty text, several words, or zero or several matches all open the browse.
        /// For example, "ABC" with one active group ABC resolves directly, while "ABC DEF" opens
        /// the browse with both words as keywords.
        /// </summary>
        public override void HandleLeaveWhenTextChanged()
        {
            CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
            string toSafeCodeString = base.textEditCode.Text;
            if (!string.IsNullOrEmpty(toSafeCodeString) && (HelperString.FieldCount(toSafeCodeString, ' ') == 1))
            {
                toSafeCodeString = HelperString.SqlSafe(toSafeCodeString);
                
                string whereClause = "Active=1 AND Code = '" + toSafeCodeString + "' ";
                DataSet DS = commonService.GetDataSetFromSql("SELECT Oid FROM [EntityGroup] WHERE " + whereClause);
                if (DS.Tables[0].Rows.Count == 1)
                {
                    base.Value = HelperObject.ObjectToInt(DS.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }
            this.HandleBrowse();
        }

        /// <summary>
        /// Reloading picks up any change to the code or description made in the editor.
        /// </summary>
        public void EditCompleteCallback(object callBackObject)
        {
            if (!base.IsDisposed)
            {
                ReloadValue();
            }
        }

        public override void HandleEdit()
        {
            try
            {
                int ent = base.IntValue;
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet gRPDS = commonService.GetEntityGroupDataSet(ent);
                EntityGroupEdit newEntityGroupEdit = new EntityGroupEdit();
                // The editor opens as a child of the same MDI parent as the form that holds this
                // control.
                newEntityGroupEdit.MdiParent = this.ParentForm.MdiParent;
                newEntityGroupEdit.DataSet = gRPDS;
                newEntityGroupEdit.AcceptHandler = new Callback(this.EditCompleteCallback);
                newEntityGroupEdit.CancelHandler = new Callback(this.BrowseCancelCallback);
                newEntityGroupEdit.Show();
            }
            catch (Exception exception)
            {
                base.StatusStripText = exception.Message;
            }
        }

        /// <summary>
        /// InHandleBrowse is set before the browse opens and cleared in BrowseAcceptCallback. Text
        /// of several words is passed to the browse as keywords; one word goes in as a code prefix;
        /// empty text leaves both boxes as the browse form sets them. The Active switch is forced
        /// on.
        /// </summary>
        public override void HandleBrowse()
        {
            this.InHandleBrowse = true;
            this.Focus();
            EntityGroupBrowse newEntityGroupBrowse = new EntityGroupBrowse();
            newEntityGroupBrowse.InLookup = true;
            newEntityGroupBrowse.switchEdit_Active.Checked = true;
            string lookForInBrowse = base.textEditCode.Text;
            if (!string.IsNullOrEmpty(lookForInBrowse))
            {
                if (HelperString.FieldCount(lookForInBrowse, ' ') > 1)
                {
                    newEntityGroupBrowse.upperCaseEdit_Code.Text = "";
                    newEntityGroupBrowse.upperCaseEdit_Keywords.Text = base.textEditCode.Text;
                }
                else
                {
                    newEntityGroupBrowse.upperCaseEdit_Code.Text = base.textEditCode.Text;
                    newEntityGroupBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }
            newEntityGroupBrowse.AcceptHandler = new Callback(this.BrowseAcceptCallback);
            newEntityGroupBrowse.CancelHandler = new Callback(this.BrowseCancelCallback);
            newEntityGroupBrowse.MdiParent = this.ParentForm.MdiParent;
            newEntityGroupBrowse.Show();
        }

        /// <summary>
        /// Clearing sets the value to 0 rather than to null.
        /// </summary>
        public override void HandleClear()
        {
            base.Value = 0;
        }
    }
}
