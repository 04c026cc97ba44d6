/*
 * Lets a user pick a country by code. A typed code is resolved directly against active Country
 * rows; otherwise a browse window opens, and its accept callback stores the chosen row's Oid in
 * Value. The constructor sets the display query, with {0} filled by the oid, and disables
 * buttonEdit. InHandleBrowse is set when the browse window opens and cleared when its accept
 * callback runs.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Veldazo
{
	public class CountryLookup : LookUp
	{
        private IContainer components;

		public CountryLookup()
		{
			InitializeComponent();

            // coalesce stops a null Code or Description from blanking the whole displayed text.
            SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Country WHERE oid = {0}";
            Factory = ClientApplicationManager.Instance.Factory;
            // Disabling buttonEdit keeps users off the edit path on this lookup.
            buttonEdit.Enabled = false;
		}

        public void BrowseAcceptCallback(object callbackObject)
        {
            // This is cleared before the disposed check, so a closed lookup does not keep the flag
            // set.
            InHandleBrowse = false;
            if (this.IsDisposed) { return; }
            try
            {
                // A null or non-CountryDR object leaves Value as it was, but focus still returns
                // to this control.
                CountryDR selected = callbackObject as CountryDR;
                if(selected != null)
                {
                    Value = selected.Oid;
                    ChechAndCallHandleSearchThisControlInABrowseWindow();
                }
                this.Focus();
            }
            catch(Exception exception)
            {
                StatusStripText = exception.Message;
            }
        }

        public override void HandleLeaveWhenTextChanged()
        {
            string code = textEditCode.Text;
            // Only non-empty text that FieldCount reports as a single space-separated field is
            // tried as an exact code.
            if (!String.IsNullOrEmpty(code) && HelperString.FieldCount(code, ' ') == 1)
            {
                code = HelperString.SqlSafe(code);
                CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                DataSet dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [Country] WHERE Active=1 AND Code = '" + code + "' ");
                // Exactly one active match sets Value and skips the browse; no match or several
                // matches open HandleBrowse instead.
                if (dataSet.Tables[0].Rows.Count == 1)
                {
                    Value = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }

            HandleBrowse();
        }

        public override void HandleBrowse()
        {
            InHandleBrowse = true;
            this.Focus();
            CountryBrowse commonCountryBrowse = new CountryBrowse();
            commonCountryBrowse.InLookup = true;
            // The browse starts with the Active switch on, the same restriction the direct lookup
            // applies with Active=1.
            commonCountryBrowse.switchEdit_Active.Checked = true;
            string code = textEditCode.Text;
            if (!String.IsNullOrEmpty(code))
            {
                // Text with more than one field, such as "NEW ZEALAND", goes to the keywords box
                // with the code box blanked; a single word such as "NZ" goes to the code box.
                if (HelperString.FieldCount(code, ' ') > 1)
                {
                    commonCountryBrowse.upperCaseEdit_Code.Text = "";
                    commonCountryBrowse.upperCaseEdit_Keywords.Text = textEditCode.Text;
                }
                else
                {
                    commonCountryBrowse.upperCaseEdit_Code.Text = textEditCode.Text;
                    commonCountryBrowse.upperCaseEdit_Keywords.Text = "";
                }
            }
            commonCountryBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
            commonCountryBrowse.CancelHandler = new Callback(BrowseCancelCallback);
            // The browse window becomes an MDI child of the same parent as the form hosting this
            // lookup.
            commonCountryBrowse.MdiParent = this.ParentForm.MdiParent;
            commonCountryBrowse.Show();
        }

        public override void HandleClear()
        {
            // Zero is the cleared value.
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
