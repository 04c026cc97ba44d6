/*
 * Provides a lookup control for Occupation records that holds an occupation Oid as its value and
 * shows its code and description. It follows the same flow as EntityLookup. A single typed word is
 * matched against active occupation codes; otherwise an Occupation browse window opens prefilled
 * with the text and returns the choice through BrowseAcceptCallback. Unlike EntityLookup, the edit
 * button is disabled at construction, and the browse window starts with its Active filter checked.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using Veldazo;
namespace Veldazo
{
	/// <summary>
	/// LookUp is a Text Box that is augumented by a button
	/// which gives the ability to call a Browse screen
	/// to make select from and Edit screen to amend 
	/// the displayed data.
	/// </summary>
	public class OccupationLookup : LookUp
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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

		public OccupationLookup() : base()
		{
			InitializeComponent();
			// {0} takes the Oid, and coalesce stops a null code or description from blanking the
			// whole text.
			SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Occupation WHERE oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
			// The edit button is disabled here, so HandleEdit is reached through that button only
			// if other code enables it again.
			buttonEdit.Enabled = false;
		}
		#region HandleBrowse
		public void BrowseAcceptCallback(object callbackObject)
		{
			// The flag is cleared before the disposed check so it resets even if the control
			// closed while browsing.
			this.InHandleBrowse = false;
			if (this.IsDisposed)
				return;
			try
			{
				OccupationDR theOccupationDR = callbackObject as OccupationDR;
				if (theOccupationDR != null)
				{
					Value = theOccupationDR.Oid;
					ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch (Exception e)
			{
				StatusStripText = e.Message;
			}
		}
		/// <summary>
		/// This is called if the text control looses its focus for a second time while in the 
		/// Leave Method.  It uses the value shown on the Screen.
		/// </summary>
		public override void HandleLeaveWhenTextChanged()
		{
			string leaveText = textEditCode.Text;
			// Only non-empty text with a single field is tried as a code, e.g. 'NURSE' but not
			// 'STAFF NURSE'; the query needs exactly one active match, otherwise the browse window
			// opens.
			if (!string.IsNullOrEmpty(leaveText) && HelperString.FieldCount(leaveText, ' ') == 1)
			{
				leaveText = Veldazo.HelperString.SqlSafe(leaveText);
				CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				DataSet dataSet = CommonService.GetDataSetFromSql("SELECT Oid FROM [Occupation] WHERE Active=1 AND Code = '" + leaveText + "' ");
				if (dataSet.Tables[0].Rows.Count == 1)
				{
					Value = Veldazo.HelperObject.ObjectToInt(dataSet.Tables[0].Rows[0]["Oid"]);
					return;
				}
			}
			HandleBrowse();
		}
		#endregion
		public override void HandleBrowse()
		{
			InHandleBrowse = true;
			this.Focus();
			OccupationBrowse theOccupationBrowse = new OccupationBrowse();
			theOccupationBrowse.InLookup = true;
			// The browse starts filtered to active occupations, matching the Active=1 rule used
			// for typed codes.
			theOccupationBrowse.switchEdit_Active.Checked = true;
			string partCodeOrDescription = textEditCode.Text;
			if (!string.IsNullOrEmpty(partCodeOrDescription))
			{
				// Multi-word text becomes the keywords with the code cleared, and a single word
				// becomes the code filter.
				if (HelperString.FieldCount(partCodeOrDescription, ' ') > 1)
				{
					theOccupationBrowse.upperCaseEdit_Code.Text = "";
					theOccupationBrowse.upperCaseEdit_Keywords.Text = textEditCode.Text;
				}
				else
				{
					theOccupationBrowse.upperCaseEdit_Code.Text = textEditCode.Text;
					theOccupationBrowse.upperCaseEdit_Keywords.Text = "";
				}
			}
			theOccupationBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
			theOccupationBrowse.CancelHandler = new Callback(BrowseCancelCallback);
			theOccupationBrowse.MdiParent = this.ParentForm.MdiParent;
			// The window is shown non-modally, and the choice returns later through the callbacks.
			theOccupationBrowse.Show();
		}
		#region HandleClear
		public override void HandleClear()
		{
			Value = 0;
		}
		#endregion
		public override void HandleEdit()
		{
			try
			{
				int intParentValue = this.IntValue;
				CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// Data for the current IntValue is fetched first, so a failure leaves no edit form
				// open and is shown in the status strip.
				DataSet dataSet = CommonService.GetOccupationDataSet(intParentValue);
				OccupationEdit theOccupationEdit = new OccupationEdit();
				theOccupationEdit.MdiParent = this.ParentForm.MdiParent;
				theOccupationEdit.DataSet = dataSet;
				theOccupationEdit.AcceptHandler = new Callback(EditCompleteCallback);
				theOccupationEdit.CancelHandler = new Callback(BrowseCancelCallback);
				theOccupationEdit.Show();
			}
			catch( Exception e )
			{
				StatusStripText = e.Message;	
			}
		}
		/// <summary>
		/// Runs when the edit window is accepted; the value is reloaded only if this control hasn't
		/// been disposed meanwhile, so changed code or description text is shown.
		/// </summary>
		public void EditCompleteCallback(object callBackObject)
		{
			if (!IsDisposed)
			{
				ReloadValue();
			}
		}
	}
}
