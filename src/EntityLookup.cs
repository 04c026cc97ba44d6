/*
 * Provides a lookup control for Entity records that holds an entity Oid as its value and gives the
 * base class a query format for the code and description text. When the user types a single word,
 * it is first matched against active entity codes. Otherwise, or when there is no single match, an
 * Entity browse window opens prefilled with the text. The browse and edit windows are non-modal
 * MDI children that report back through the accept and cancel callbacks, so InHandleBrowse and the
 * IsDisposed checks guard against results that arrive late. The summary opens as a modal HTML
 * dialog.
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
	public class EntityLookup : LookUp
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

		public EntityLookup() : base()
		{
			InitializeComponent();
			// The {0} placeholder receives the Oid, and coalesce stops a null code or description
			// from making the whole text null, so code 'ABC' with no description gives 'ABC '.
			SelectStatementFormat = "SELECT coalesce(Code,'') +' '+ coalesce(Description,'') as Description FROM Entity WHERE oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
		}
		#region HandleBrowse
		public void BrowseAcceptCallback(object callbackObject)
		{
			// The flag set by HandleBrowse is cleared before the disposed check, so it is reset
			// even if the control was closed while the browse window was open.
			this.InHandleBrowse = false;
			if (this.IsDisposed)
				return;
			try
			{
				// A callback object that isn't an EntityDR leaves the value unchanged but still
				// returns focus to the control.
				EntityDR theEntityDR = callbackObject as EntityDR;
				if (theEntityDR != null)
				{
					Value = theEntityDR.Oid;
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
			// Only non-empty text with one space-separated field is tried as a code; for example
			// 'ACME' is looked up, while 'ACME LTD' goes straight to the browse window.
			if (!string.IsNullOrEmpty(leaveText) && HelperString.FieldCount(leaveText, ' ') == 1)
			{
				leaveText = Veldazo.HelperString.SqlSafe(leaveText);
				CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The text goes through SqlSafe before being placed between quotes in the query,
				// and only active entities are matched.
				DataSet dataSet = CommonService.GetDataSetFromSql("SELECT Oid FROM [Entity] WHERE Active=1 AND Code = '" + leaveText + "' ");
				// Exactly one row is required; no match or several matches fall through to
				// HandleBrowse.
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
			// InHandleBrowse stays true until BrowseAcceptCallback clears it.
			InHandleBrowse = true;
			this.Focus();
			EntityBrowse theEntityBrowse = new EntityBrowse();
			theEntityBrowse.InLookup = true;
			
			string partCodeOrDescription = textEditCode.Text;
			if (!string.IsNullOrEmpty(partCodeOrDescription))
			{
				// Text with more than one field is searched as keywords and a single word as a
				// code, matching the rule in HandleLeaveWhenTextChanged; empty text leaves both
				// filters untouched.
				if (HelperString.FieldCount(partCodeOrDescription, ' ') > 1)
				{
					theEntityBrowse.upperCaseEdit_Code.Text = "";
					theEntityBrowse.upperCaseEdit_Keywords.Text = textEditCode.Text;
				}
				else
				{
					theEntityBrowse.upperCaseEdit_Code.Text = textEditCode.Text;
					theEntityBrowse.upperCaseEdit_Keywords.Text = "";
				}
			}
			theEntityBrowse.AcceptHandler = new Callback(BrowseAcceptCallback);
			theEntityBrowse.CancelHandler = new Callback(BrowseCancelCallback);
			// The browse joins the MDI parent of the form hosting this control, its data is loaded
			// only after Show, and the chosen record returns through the callbacks rather than
			// from this method.
			theEntityBrowse.MdiParent = this.ParentForm.MdiParent;
			theEntityBrowse.Show();
			theEntityBrowse.LoadDataSetAndAssignToGrid();
		}
		#region HandleClear
		public override void HandleClear()
		{
			Value = 0;
		}
		#endregion
		public void EditCompleteCallback(object callBackObject)
		{
			if (!IsDisposed)
			{
				ReloadValue();
			}
		}
		public override void HandleEdit()
		{
			try
			{
				int intParentValue = this.IntValue;
				CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
                // The data set for the current IntValue is fetched before the edit form is
                // created, so a service failure is reported in the status strip and no edit form
                // opens.
                DataSet dataSet = CommonService.GetEntityDataSet(true, intParentValue, true, true, true, true, true, true, true, true);
                EntityEdit theEntityEdit = new EntityEdit();
				theEntityEdit.MdiParent = this.ParentForm.MdiParent;
				theEntityEdit.DataSet = dataSet;
				// On accept, EditCompleteCallback reloads the displayed text so edited code or
				// description values appear in the control; cancel uses the same
				// BrowseCancelCallback as the browse window.
				theEntityEdit.AcceptHandler = new Callback(EditCompleteCallback);
				theEntityEdit.CancelHandler = new Callback(BrowseCancelCallback);
				theEntityEdit.MaximiseHeight = true;
				theEntityEdit.Show();
			}
			catch( Exception e )
			{
				StatusStripText = e.Message;	
			}
		}

		public override void HandleViewSummary()
		{
			try
			{
				int intParentValue = this.IntValue;
				CommonService CommonService = ClientApplicationManager.Instance.Factory.GetCommonService();
				// The service builds the summary HTML for the current Oid, and it is shown in a
				// modal 800 by 600 dialog centred on screen, so this call returns only when the
				// dialog closes.
				string summaryHtml = CommonService.GetEntitySummaryHtml(intParentValue);
				BaseDisplayHtmlForm entitySummaryForm = new BaseDisplayHtmlForm();
				entitySummaryForm.Text = "Entity Summary";
				entitySummaryForm.Initialise(summaryHtml);
				entitySummaryForm.StartPosition = FormStartPosition.CenterScreen;
				entitySummaryForm.Size = new Size(800, 600);
				entitySummaryForm.ShowDialog();
			}
			catch( Exception e )
			{
				StatusStripText = e.Message;	
			}
		}
    }
}
