using System;
using System.Data;

namespace Veldazo
{
	/// <summary>
	///UserControl that allows the user to selecta ReceivableAccountDeliveryAddress.
	///It should only be used as an InPlaceControl in a data grid cell, not as a stand alone control.
	///It communicates with the database through the ReceivableService
	/// </summary>
	public class ReceivableAccountDeliveryAddressLookUp : LookUp
	{
		private System.ComponentModel.IContainer components;
		#region Constructor
         /// <summary>
         /// Optional partner lookup. When set and non-zero, its value limits the code search to one
         /// receivable account and is passed to the browse window.
         /// </summary>
         public ReceivableAccountLookUp ReceivableAccountLookUp;
        public ReceivableAccountDeliveryAddressLookUp()
		{
			// {0} is filled with this control's Oid to build the description shown beside the
			// code; a null Code or Address becomes an empty string so the other half still shows.
			this.SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Address,'')  as Description FROM ReceivableAccountDeliveryAddress ";
			this.SelectStatementFormat += "WHERE Oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;	
        }
        #endregion

        #region Browse and edit methods
        /// <summary>
        /// Called by the browse window on accept. InHandleBrowse is cleared before the IsDisposed
        /// check so the flag never stays set after the browse window closes.
        /// </summary>
        public void BrowseAcceptCallback(object callbackObject)
        {
            InHandleBrowse = false;
            if (this.IsDisposed) return;
            try
            {
                // Any other callback object leaves the value unchanged, but focus still returns
                // here.
                ReceivableAccountDeliveryAddressDR dr = callbackObject as ReceivableAccountDeliveryAddressDR;
                if (dr != null)
                {
                    this.IntValue = dr.Oid;
                    this.ChechAndCallHandleSearchThisControlInABrowseWindow();

                }
                Focus();
            }
            catch (Exception ex)
            {
                StatusStripText = ex.Message;
            }
        }

        // If the description is not found it calls the browse window.
        public override void HandleLeaveWhenTextChanged()
        {
            // Only a single word is matched in the database; empty text or text with spaces goes
            // straight to the browse window.
            string s = this.textEditCode.Text;
            if (!(string.IsNullOrEmpty(s)) && HelperString.FieldCount(s, ' ') == 1)
            {
                // sql safe it
                string s2 = HelperString.SqlSafe(s);
                CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();
                string sql = "SELECT Oid FROM [ReceivableAccountDeliveryAddress] ";
                sql += " WHERE OID is not null ";
                // The partner lookup is optional; when it is assigned and non-zero it limits the
                // search to one receivable account.
                if (ReceivableAccountLookUp != null && ReceivableAccountLookUp.IntValue != 0)
                {
                    sql += " And ReceivableAccount = " + ReceivableAccountLookUp.IntValue ;
                }

				// try a complete match
				DataSet ds = cs.GetDataSetFromSql(sql + " AND Code = '" + s2 + "' ");
                // Exactly one row is needed; two or more exact matches fall through to the prefix
                // search.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }
                

				// try a like match
				ds = cs.GetDataSetFromSql(sql + " AND Code like '" + s2 + "%' ");
                // Accepted only when the prefix is unique, e.g. "AB" matching "AB1" and "AB2"
                // gives two rows and opens the browse window instead.
                if (ds.Tables[0].Rows.Count == 1)
                {
                    this.IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
                    return;
                }
            }
            // Reached on empty or multi-word text, or when neither search returned a single row.
            this.HandleBrowse();
        }

      
        public override void HandleBrowse()
        {
            // Stays true until BrowseAcceptCallback runs.
            InHandleBrowse = true;
            this.Focus(); 
            Veldazo.ReceivableAccountDeliveryAddressBrowse f = new ReceivableAccountDeliveryAddressBrowse();
            f.InLookup = true;
            f.switchEdit_Active.Checked = true ;

            string s = textEditCode.Text;
            // Line breaks become spaces so pasted multi-line text is counted as several words
            // below.
            s = s.Replace("\r\n", " ");
      
            if (!string.IsNullOrEmpty(s))
            {
                // Several words search by keywords; a single word searches by code.
                if (HelperString.FieldCount(s, ' ') > 1)
                {
                    f.upperCaseEdit_Code.Text = "";
                    f.upperCaseEdit_Keywords.Text = s;
                }
                else
                {
                    f.upperCaseEdit_Code.Text = s;
                    f.upperCaseEdit_Keywords.Text = "";
                }
            }
            if (ReceivableAccountLookUp != null)
            {
                f.receivableAccountLookUp1.IntValue = ReceivableAccountLookUp.IntValue;
            }
            
            f.AcceptHandler = new Callback(BrowseAcceptCallback);
            f.CancelHandler = new Callback(BrowseCancelCallback);
            // The browse window joins the same MDI parent as the form hosting this control, so the
            // control must sit on an MDI child form.
            f.MdiParent = this.ParentForm.MdiParent;
            f.Show();
        }


        public void EditCompleteCallback(object callBackObject)
        {
            if (!this.IsDisposed)
            {
				// The setter skips an unchanged value, so clearing it first refreshes the
				// description after the edit.
				ReloadValue();
            }
        }
        public override void HandleEdit()
        {
            try
            {
                int Oid = this.IntValue;
                ServiceFactory factory = ClientApplicationManager.Instance.Factory;
                ReceivableService receivableService = factory.GetReceivableService();
                DataSet ds = receivableService.GetReceivableAccountDeliveryAddressDataSet(Oid);

                ReceivableAccountDeliveryAddressEdit f = new ReceivableAccountDeliveryAddressEdit();
                f.MdiParent = this.ParentForm.MdiParent;
                f.DataSet = ds;

                f.AcceptHandler = new Callback(EditCompleteCallback);
                f.CancelHandler = new Callback(BrowseCancelCallback);
                f.Show();
            }
            catch (Exception ex) { StatusStripText = ex.Message; }
        }

        #endregion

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
