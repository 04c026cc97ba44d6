using System;
using System.Data;
using System.Windows.Forms;
using Veldazo;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
	/// <summary>
	/// Lookup control for a cash book cross reference, keyed by Oid; the description shown is
	/// Particulars and Reference joined by a space, with nulls treated as empty.
	/// </summary>
	public class CashBookCrossReferenceLookup : LookUp
	{
		public CashBookCrossReferenceLookup() : base()
		{
			this.SelectStatementFormat = "SELECT coalesce(Particulars,'') +' '+ coalesce(Reference,'') as Description FROM CashBookCrossReference WHERE oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}

		/// <summary>
		/// Called by the browse form when the user accepts a row. InHandleBrowse is cleared first
		/// so focus handling returns to normal even if the control has since been disposed.
		/// </summary>
		public void BrowseAcceptCallback(object callbackObject)
		{
			this.InHandleBrowse = false;
			if ( this.IsDisposed )
			{
				return;
			}
			try
			{
				CashBookCrossReferenceDR dr = callbackObject as CashBookCrossReferenceDR;
				// Any callback object that is not a CashBookCrossReferenceDR leaves the current
				// value unchanged.
				if ( dr != null )
				{
					this.IntValue= dr.Oid;
					this.ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
      
				this.Focus();

			}
			catch(Exception ex)
			{
				this.StatusStripText = ex.Message;
			}	
		}


		/// <summary>
		/// A single word is tried as an exact code, then as a code prefix; only a search returning
		/// exactly one row sets the value. Empty text, several words, no match or more than one
		/// match all open the browse window.
		/// </summary>
		public override void HandleLeaveWhenTextChanged()
		{
			// search the textbox code for a cross reference
			string code = this.textEditCode.Text;
              
			// if it is empty then this handler was called by the default handleleave when deleting textfrom textbox
			if ( ! string.IsNullOrEmpty(code) )
			{
				// if the code is only one word then do an exact match when searching for the cross reference
				if ( HelperString.FieldCount(code, ' ')	== 1 )
				{
					// The code is passed through SqlSafe because it is joined straight into the
					// SQL text.
					string s = HelperString.SqlSafe(code);
					CommonService service = ClientApplicationManager.Instance.Factory.GetCommonService();
					DataSet ds = service.GetDataSetFromSql("SELECT Oid FROM [CashBookCrossReference] WHERE Code = '"
						+ s + "' ");
					if ( ds.Tables[0].Rows.Count == 1 )
					{
						this.IntValue = HelperObject.ObjectToInt( ds.Tables[0].Rows[0]["Oid"]);						
						return;
					}

					// not found so try an additional search using like %
					ds = service.GetDataSetFromSql("SELECT Oid FROM [CashBookCrossReference] WHERE Code like '"
						+ s + "%' ");
					if ( ds.Tables[0].Rows.Count == 1 )
					{
						this.IntValue = HelperObject.ObjectToInt( ds.Tables[0].Rows[0]["Oid"]);						
						return;
					}

				} // end if field count = 1
			} // end not empty

			// none of the searches retrieved one look-up for the code so start a browse window		
			this.HandleBrowse();
            
		}

		public override void HandleBrowse()
		{
			// Must be set before Focus so the focus change is treated as part of the browse and
			// not as leaving the control.
			this.InHandleBrowse = true;  // takes care of ExitActiveControl Focus 

			this.Focus();  

			CashBookCrossReferenceBrowse browseForm = new CashBookCrossReferenceBrowse();
			browseForm.InLookup = true;// instructs form to allow user to look-up 
			browseForm.DefaultsArePermittedOnForm = true;
			browseForm.GetDefaults();
			browseForm.AcceptHandler = new Callback(this.BrowseAcceptCallback);
			browseForm.CancelHandler = new Callback(this.BrowseCancelCallback);
			browseForm.MdiParent = this.ParentForm.MdiParent;
			// Shown modeless, so the value is set later by the accept callback and not on return
			// from this method.
			browseForm.Show();  // no model style
		}

		public void EditCompleteCallback(  object callBackObject )
		{
			if ( !  this.IsDisposed)
			{
				// Clearing and assigning the value again makes the control reload its description after an
				// edit.
				ReloadValue();
			}
		}

		public override void HandleEdit()
		{
			try
			{
				int oid = this.IntValue;
				CashBookCrossReferenceEdit editForm = new CashBookCrossReferenceEdit();
				editForm.Init( oid );
				editForm.MdiParent = this.ParentForm.MdiParent;
				editForm.AcceptHandler	= new Callback(this.EditCompleteCallback);
				editForm.CancelHandler = new Callback(this.BrowseCancelCallback);
				editForm.Show();  
			}
			catch(Exception ex)
			{								
				this.StatusStripText = ex.Message;
			}
		}	
	}
}
