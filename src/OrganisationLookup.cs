/*
 * Picks an Organisation by oid. When the user leaves the control, a one-word code resolves
 * directly if exactly one active organisation has that code. Anything else opens an
 * OrganisationBrowse window, pre-filled from the typed text, whose choice comes back through
 * BrowseAcceptCallback. The displayed text is built from SelectStatementFormat using the chosen
 * oid. InHandleBrowse is set while a browse window is open and cleared when it returns.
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
	///Code for the "Organisation" sample picker.
	///</summary>
	public class OrganisationLookup : LookUp
 	{
 		private System.ComponentModel.IContainer components;

		///<summary>SD. Standard constructor.</summary>
		public OrganisationLookup()
		{
			InitializeComponent();

			// The {0} placeholder receives the oid. Code and Description are joined with a space,
			// and coalesce stops a null part from blanking the whole text.
			SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Organisation WHERE oid = {0}";
			Factory = ClientApplicationManager.Instance.Factory;
			buttonEdit.Enabled=false;
		}

		///<summary>Non standard Accept Handler for Browse(). Just calls method from the base class.</summary>
		///<param name = "callbackObject">ARG_DESC</param>
		public void BrowseAcceptCallback(Object callbackObject)
		{
			// The flag is cleared before the disposed check so it never stays set after the browse
			// window closes.
			InHandleBrowse=false;
			if(IsDisposed)
			{
				return;
			}

			try
			{
				// Anything other than an OrganisationDR leaves Value unchanged, but focus still
				// returns to the control.
				OrganisationDR organisationDR = callbackObject as OrganisationDR;
				if(organisationDR!=null)
				{
					Value = organisationDR.Oid;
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
				// For example, "ACME" is one field and is tried as a code, while "ACME LTD" has
				// two fields and goes straight to browsing.
				if (HelperString.FieldCount(text,' ') == 1)
				{
					text = HelperString.SqlSafe(text);
					CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
					System.Data.DataSet dataSet = commonService.GetDataSetFromSql("SELECT Oid FROM [Organisation] WHERE Active=1 AND Code = '" + text + "' ");
					
					// No match and duplicate codes both fall through to HandleBrowse.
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

			OrganisationBrowse organisationBrowse = new OrganisationBrowse();
			organisationBrowse.InLookup = true;

			organisationBrowse.switchEdit_Active.Checked=true;

			string text = this.textEditCode.Text;

			if(!string.IsNullOrEmpty(text))
			{
				// Multi-word text goes into the keywords field and a single word into the code
				// field. For example, "ACME LTD" searches by keywords.
				if (HelperString.FieldCount(text,' ') > 1)
				{
					organisationBrowse.upperCaseEdit_Code.Text ="";
					organisationBrowse.upperCaseEdit_Keywords.Text =textEditCode.Text;
				}
				else
				{
					organisationBrowse.upperCaseEdit_Code.Text =textEditCode.Text;
					organisationBrowse.upperCaseEdit_Keywords.Text ="";
				} 
			}

			organisationBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
			organisationBrowse.CancelHandler = new Callback(BrowseCancelCallback);
			// The browse window joins the MDI parent of the form that hosts this control.
			organisationBrowse.MdiParent = this.ParentForm.MdiParent;
			organisationBrowse.Show();
		}

		///<summary>ARG_DESC</summary>
		public override void HandleClear()
		{
			// Zero is the value that means nothing is selected.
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
			
			// After an edit, the code or description may have changed, so the displayed text is
			// reloaded for the current oid.
			ReloadValue();
		}

		///<summary> Standard HandleEdit()</summary>
		public override void HandleEdit()
		{
			try
			{
				int oid = IntValue;
				CommonService commonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// Loads the organisation for the current oid and opens it for editing. Errors go
				// to the status strip.
				System.Data.DataSet dataSet = commonService.GetOrganisationDataSet(oid);
						
				OrganisationEdit organisationEdit = new OrganisationEdit();
				organisationEdit.MdiParent = ParentForm.MdiParent;
				organisationEdit.DataSet = dataSet;
				organisationEdit.AcceptHandler = new Callback(EditCompleteCallback);
				organisationEdit.CancelHandler = new Callback(BrowseCancelCallback);
				organisationEdit.Show();
			}	
			catch (System.Exception exception)
			{ 
				StatusStripText = exception.Message;
			}
		}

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
 	}
}
