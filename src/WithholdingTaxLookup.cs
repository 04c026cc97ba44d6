/*
 * Picks a WithholdingTax record by oid. When the user leaves the control, a one-word code resolves
 * directly if exactly one active record has that code. Otherwise a WithholdingTaxBrowse window
 * opens, pre-filled from the typed text, and returns its choice through BrowseAcceptCallback. The
 * displayed text comes from SelectStatementFormat using the oid. InHandleBrowse marks an open
 * browse window and is cleared when that window answers.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Data.OleDb;

using Newtonsoft.Json.Linq;


using Veldazo;





namespace Veldazo
{
	///<summary>
	///Code for the "WithholdingTax" sample picker.
	///</summary>
	public class WithholdingTaxLookup : LookUp
 	{
 		private System.ComponentModel.IContainer components;


		///<sammary>Protected implementation of Dispose pattern.</sammary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
		///<summary>SD. Standard constructor.</summary>
		public WithholdingTaxLookup()
		{
			InitializeComponent();

			// The {0} placeholder receives the oid. Code and Description are joined with a space,
			// and coalesce stops a null part from blanking the text.
			SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM WithholdingTax WHERE oid = {0}";
			Factory = ClientApplicationManager.Instance.Factory;
			buttonEdit.Enabled=false;
		}

		///<summary>Non standard Accept Handler for Browse(). Just calls method from the base class.</summary>
		///<param name = "callbackObject">ARG_DESC</param>
		public void BrowseAcceptCallback(Object callbackObject)
		{
			// The flag is cleared before the disposed check so it never stays set after the browse
			// ends.
			InHandleBrowse=false;
			if(IsDisposed)
			{
				return;
			}

			try
			{
				// Anything other than a WithholdingTaxDR leaves Value unchanged, but focus still
				// returns to the control.
				WithholdingTaxDR withholdingTaxDR = callbackObject as WithholdingTaxDR;
				if(withholdingTaxDR!=null)
				{
					Value = withholdingTaxDR.Oid;
					ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				Focus();
			}
			catch(System.Exception exception) 
			{ 
				StatusStripText = exception.Message;
			} 
		}

		///<summary>Raises Brose whe this.Text Changes. Not Standard.</summary>
		public override void HandleLeaveWhenTextChanged()
		{
			string text = this.textEditCode.Text;

			if(!string.IsNullOrEmpty(text))
			{
				// For example, "WHT10" is one field and is tried as a code, while "WHT 10" has two
				// fields and goes straight to browsing.
				if (HelperString.FieldCount(text,' ') == 1)
				{
					text = HelperString.SqlSafe(text);
					CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
					System.Data.DataSet dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [WithholdingTax] WHERE Active=1 AND Code = '" + text + "' ");
					
					// A single active match sets Value and ends here. No match or duplicate codes
					// fall through to HandleBrowse.
					if(dataSet.Tables[0].Rows.Count == 1)
					{
						Value = HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
						return;
					}
				}
			}
			HandleBrowse();
		}

		/// <summary>Non-Standard view passed query.</summary>
		public override void HandleBrowse()
		{
			InHandleBrowse=true;
			this.Focus();

			WithholdingTaxBrowse withholdingTaxBrowse = new WithholdingTaxBrowse();
			withholdingTaxBrowse.InLookup = true;

			withholdingTaxBrowse.switchEdit_Active.Checked=true;

			string text = this.textEditCode.Text;

			if(!string.IsNullOrEmpty(text))
			{
				// Multi-word text goes into the keywords field and a single word into the code
				// field, and the other field is cleared.
				if (HelperString.FieldCount(text,' ') > 1)
				{
					withholdingTaxBrowse.upperCaseEdit_Code.Text ="";
					withholdingTaxBrowse.upperCaseEdit_Keywords.Text =textEditCode.Text;
				}
				else
				{
					withholdingTaxBrowse.upperCaseEdit_Code.Text =textEditCode.Text;
					withholdingTaxBrowse.upperCaseEdit_Keywords.Text ="";
				} 
			}

			withholdingTaxBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
			withholdingTaxBrowse.CancelHandler = new Callback(BrowseCancelCallback);
			// The browse window joins the MDI parent of the form that hosts this control.
			withholdingTaxBrowse.MdiParent = this.ParentForm.MdiParent;
			withholdingTaxBrowse.Show();
		}

		///<summary>ARG_DESC</summary>
		public override void HandleClear()
		{
			// Zero means nothing is selected.
			Value=0;
		}

		///<summary>ARG_DESC</summary>
		///<param name = "callBackObject">ARG_DESC</param>
		public void EditCompleteCallback(object callBackObject)
		{
			if(IsDisposed)
			{
				return;
			}
			
			// After an edit, the displayed text is reloaded for the current oid because the code
			// or description may have changed.
			ReloadValue();
		}

		///<summary> Standard HandleEdit()</summary>
		public override void HandleEdit()
		{
			try
			{
				int oid = IntValue;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// Loads the record for the current oid into an edit form. Accepting it reloads
				// this control, and errors go to the status strip.
				System.Data.DataSet dataSet = commonService.GetWithholdingTaxDataSet(oid);
						
				WithholdingTaxEdit withholdingTaxEdit = new WithholdingTaxEdit();
				withholdingTaxEdit.MdiParent = ParentForm.MdiParent;
				withholdingTaxEdit.DataSet = dataSet;
				withholdingTaxEdit.AcceptHandler = new Callback(EditCompleteCallback);
				withholdingTaxEdit.CancelHandler = new Callback(BrowseCancelCallback);
				withholdingTaxEdit.Show();
			}	
			catch (System.Exception exception)
			{ 
				StatusStripText = exception.Message;
			}
		}
 	}
}
