/*
 * Lets a user pick a communication type by code. A typed code is resolved directly against active
 * CommunicationType rows; otherwise a browse window opens, and its accept callback writes the
 * chosen row's Oid into Value. The constructor sets the SQL format used to show the selected
 * record, with {0} filled by the oid. HandleBrowse and BrowseAcceptCallback are paired through
 * InHandleBrowse, which is set before the browse window opens and cleared when a result comes
 * back. HandleEdit opens an edit form on the current value and reloads the value when that form is
 * accepted.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class CommunicationTypeLookup : LookUp
	{
        private IContainer components;

		public CommunicationTypeLookup()
		{
			InitializeComponent();

            // {0} takes the record's oid. coalesce keeps a missing Code or Description from making
            // the whole concatenation null, so a row with Code "EM" and no description shows as
            // "EM ".
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM CommunicationType WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
		}

        public void BrowseAcceptCallback(object callbackObject)
        {
            // This is cleared before the disposed check, so the flag is reset even if the lookup
            // was closed while the browse window was open.
            InHandleBrowse = false;
            if (this.IsDisposed) { return; }
            try
            {
                // A null or non-CommunicationTypeDR object leaves selected null. Value then stays
                // unchanged, but focus still returns to this control.
                CommunicationTypeDR selected = callbackObject as CommunicationTypeDR;
                if(selected != null)
                {
                    Value = selected.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            }
            catch(Exception exception)
            {
                // Failures go to the status strip and are not thrown back into the browse window
                // that raised the callback.
                StatusStripText = exception.Message;
            }
        }

        public override void HandleLeaveWhenTextChanged()
        {
            string code = textEditCode.Text;
            // Only non-empty text that FieldCount reports as one space-separated field is tried as
            // an exact code. Anything else goes straight to the browse window.
            if (!String.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
            {
                code = HelperString.SqlSafe(code);
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [CommunicationType] WHERE Active=1 AND Code = '" + code + "' ");
                // Exactly one active match is required. Zero or several matches fall through to
                // HandleBrowse so the user can choose.
                if (dataSet.Tables[0].Rows.Count == 1)
                {
                    Value = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }

            HandleBrowse();
        }

        public override void HandleEdit()
        {
            try
            {
                // IntValue is read when the call is made, so the edit form opens on whichever
                // communication type is selected at that moment.
                int oid = IntValue;
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = commonService.GetCommunicationTypeDataSet(oid);
                CommunicationTypeEdit communicationTypeEdit = new CommunicationTypeEdit();
                // The edit form becomes an MDI child of the same parent as the hosting form. If
                // the lookup is not on a form, ParentForm is null and the resulting exception is
                // shown in the status strip.
                communicationTypeEdit.MdiParent = this.ParentForm.MdiParent;
                communicationTypeEdit.DataSet = dataSet;
                communicationTypeEdit.AcceptHandler = new Callback(EditCompleteCallback);
                // Cancelling the edit reuses the browse cancel handler.
                communicationTypeEdit.CancelHandler = new Callback(BrowseCancelCallback);
                communicationTypeEdit.Show();
            }
            catch (Exception dataException)
            {
                StatusStripText = dataException.Message;
            }
        }

        /// <summary>
        /// Occurs when an edit form has been accepted. Value has already been set
        /// We reset it as this will attempt to load the record from the database
        /// </summary>
        /// <param name="callBackObject">The DataRow that has been edited on this lookup from the Edit Form</param>
        public void EditCompleteCallback(object callBackObject)
        {
            if (!this.IsDisposed)
            {
                ReloadValue();
            }
        }

        public override void HandleBrowse()
        {
            InHandleBrowse = true;
            this.Focus();
            CommunicationTypeBrowse commonCommunicationTypeBrowse = new CommunicationTypeBrowse();
            commonCommunicationTypeBrowse.InLookup = true;
            // The browse starts filtered to active records, matching the Active=1 filter used by
            // the direct code lookup.
            commonCommunicationTypeBrowse.switchEdit_Active.Checked = true;
            string code = textEditCode.Text;
            if (!String.IsNullOrEmpty(code))
            {
                // For example, "EMAIL" fills the code box, while "WORK EMAIL" has more than one
                // field and goes to the keywords box with the code box blanked.
                if (HelperString.FieldCount(code, ' ') > 1)
                {
                    commonCommunicationTypeBrowse.upperCaseEdit_Code.Text = "";
                    commonCommunicationTypeBrowse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    commonCommunicationTypeBrowse.upperCaseEdit_Code.Text = textEditCode.Text;
                    commonCommunicationTypeBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }
            commonCommunicationTypeBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
            commonCommunicationTypeBrowse.CancelHandler = new Callback(BrowseCancelCallback);
            commonCommunicationTypeBrowse.MdiParent = this.ParentForm.MdiParent;
            commonCommunicationTypeBrowse.Show();
        }

        public override void HandleClear()
        {
            // Clearing sets Value to 0, not null.
            Value = 0;
        }

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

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
	}
}
