/*
 * A lookup control that turns typed text into a PurchaseOrder Oid held in IntValue, or opens the
 * PurchaseOrderBrowse and PurchaseOrderEdit forms. When changed text is left, one-word text is
 * tried as an exact code or order number, then as a prefix, then as a supplier delivery note not
 * yet invoiced. Only a single match sets IntValue; anything else opens the browse. Flags set by
 * the parent form preset the browse's status filter and lock the staff branch restrictions. The
 * browse and edit forms report back through callbacks that clear InHandleBrowse or InHandleEdit
 * and refresh the value.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Veldazo;

namespace Veldazo
{
	/// <summary>
    /// PurchaseOrderLookUp. looks up purchase order and purchase order doc nos as well
	/// </summary>
	public class PurchaseOrderLookUp : LookUp
	{
		/// <summary>
		/// These flags preset the browse's status combo; when several are set, the last one applied
		/// wins, in the order NotAllReceived, NotInvoiced, NotCompleted.
		/// </summary>
		public bool BrowseShouldSetStatusToNotAllReceived;
		public bool BrowseShouldSetStatusToNotInvoiced;
		public bool BrowseShouldSetStatusToNotCompleted;
		public bool InHandleEdit;
		/// <summary>
		/// When set, the quick lookup SQL adds the staff branch restriction, and the browse turns
		/// the matching switch on and locks it.
		/// </summary>
		public bool RestrictStaffInputBranch;
		public bool RestrictStaffReportingBranch;
		public PurchaseOrderLookUp()
		{
			// uses the standard function of hadling everything from the idControl
			this.SelectStatementFormat = "SELECT PurchaseOrderNo as Description FROM PurchaseOrder WHERE oid = {0}";
			this.Factory = ClientApplicationManager.Instance.Factory;
			InHandleEdit = false;
			
		}
		#region public void BrowseAcceptCallback(object callbackObject)
		public void  BrowseAcceptCallback(object callbackObject)
		{
			// The flag is cleared before the disposed check, so it resets even when the control
			// has gone.
			this.InHandleBrowse = false;
			if(this.IsDisposed) return;
			
			try
			{
				PurchaseOrderDR myDR = callbackObject as PurchaseOrderDR;
				// A callback object that is not a PurchaseOrderDR leaves the value unchanged but
				// still returns focus to the control.
				if(myDR != null)
				{
					IntValue = 0; // forces an update in the setter
					this.IntValue = myDR.Oid; // valid oid

					// update any hooked up readonly dependant controls
					this.ChechAndCallHandleSearchThisControlInABrowseWindow();
				}
				this.Focus();
			}
			catch(Exception e)
			{
					this.StatusStripText = e.Message;
			}
		}
		#endregion

		#region public override void HandleLeaveWhenTextChanged()
		public override void HandleLeaveWhenTextChanged()
		{
			// if the control is not readonly, then see if the text can be used for a quicker browse, otherwise go straight to the browse screen
			string searchText = textEditCode.Text;
			// Empty or multi-word text skips the quick lookups and goes straight to the browse.
			if(!string.IsNullOrEmpty(searchText) && HelperString.FieldCount(searchText,' ') == 1)
			{
				string sqlSafeCode = HelperString.SqlSafe(searchText);
				CommonService cs = ClientApplicationManager.Instance.Factory.GetCommonService();

				{
				DataSet ds;
				string restrictionSql = "SELECT PurchaseOrder.Oid FROM PurchaseOrder LEFT JOIN Branch ON PurchaseOrder.Branch = Branch.Oid WHERE PurchaseOrder.OID is not null ";
				if(this.RestrictStaffInputBranch)
				{
					restrictionSql += StaffInputBranchDR.GetStaffBranchSelectionRestriction(ClientApplicationManager.Instance.StaffInputBranchDT);
				}
				if(this.RestrictStaffReportingBranch )
				{
					restrictionSql += StaffReportingBranchDR.GetStaffBranchSelectionRestriction(ClientApplicationManager.Instance.StaffReportingBranchDT);
				}
				// An exact match on code or order number wins first. If it finds zero or several
				// rows, the prefix query runs: with no exact PO12, but two orders starting with
				// PO12, the prefix query returns two rows and control falls through.
				ds = cs.GetDataSetFromSql(restrictionSql + " AND ( PurchaseOrder.Code = '" + sqlSafeCode + "' OR PurchaseOrder.PurchaseOrderNo = '"  + sqlSafeCode+ "' ) ");
				if(ds.Tables[0].Rows.Count == 1)
				{
					// there can be only one (yea!)
					IntValue = 0; // forces an update in the setter
					IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
					return; 
				}
				ds = cs.GetDataSetFromSql(restrictionSql + " AND ( PurchaseOrder.Code like '" + sqlSafeCode + "%'  OR PurchaseOrder.PurchaseOrderNo like  '"  + sqlSafeCode+ "%' ) ");
				if(ds.Tables[0].Rows.Count == 1)
				{
					// there can be only one (yea!)
					IntValue = 0; // forces an update in the setter
					IntValue = HelperObject.ObjectToInt(ds.Tables[0].Rows[0]["Oid"]);
					return; 
				}
				}
				{
					// check to see if the supplierDeliveryNote is in the system	
					string supplierDeliveryNoteSql ="\r\nSELECT PurchaseOrder.Oid FROM DeliveryNote " +
												    "\r\nINNER JOIN PurchaseOrder ON DeliveryNote.PurchaseOrder = PurchaseOrder.Oid"+
												    "\r\nLEFT JOIN Branch ON  PurchaseOrder.Branch = Branch.Oid"+
												    "\r\nWHERE DeliveryNote.PayableInvoice is null ";
		

					if(this.RestrictStaffInputBranch)
					{
						supplierDeliveryNoteSql += StaffInputBranchDR.GetStaffBranchSelectionRestriction(ClientApplicationManager.Instance.StaffInputBranchDT);
					}
					if(this.RestrictStaffReportingBranch )
					{
						supplierDeliveryNoteSql += StaffReportingBranchDR.GetStaffBranchSelectionRestriction(ClientApplicationManager.Instance.StaffReportingBranchDT);
					}

					// Only delivery notes with no PayableInvoice are considered, and the Oid
					// returned is that of the note's purchase order.
					supplierDeliveryNoteSql += " AND DeliveryNote.SupplierDeliveryNote = '" + sqlSafeCode + "'" ;
					DataTable dt = cs.GetDataTableFromSql(supplierDeliveryNoteSql );
					if(dt.Rows.Count == 1)
					{
						// there can be only one (yea!)
						IntValue = 0; // forces an update in the setter
						IntValue = HelperObject.ObjectToInt(dt.Rows[0][0]); // valid oid
						return;
					}
				}
			}
			// now go handle a browse from the find button
			this.HandleBrowse();
		}
		#endregion

		#region public override void HandleBrowse()
		/// <summary>
		/// Opens the browse in lookup mode under the MDI parent of the form holding this control,
		/// with the typed text as keywords. The status presets also cap the browse at 500 rows.
		/// Show runs before LoadDataSetAndAssignToGrid, so the first load uses the preset filters.
		/// </summary>
		public override void HandleBrowse()
		{			
			// set this form inactive while the others are shown
			this.InHandleBrowse = true;

			this.Focus();
			PurchaseOrderBrowse myBrowse = new PurchaseOrderBrowse();
			myBrowse.InLookup = true;

			// The type of browse can be set by the combo. This is normally driven from a button on the parent form ("Receive" or "Return")
			if(this.BrowseShouldSetStatusToNotAllReceived)
			{
				myBrowse.BaseCombo_Status.SelectedValue = enumPurchaseOrderStatusSelection.NotAllReceived;
				myBrowse.IntegerEdit_TopNumber.IntValue = 500;
			}
			if(this.BrowseShouldSetStatusToNotInvoiced )
			{
				myBrowse.BaseCombo_Status.SelectedValue = enumPurchaseOrderStatusSelection.NotInvoiced;
				myBrowse.IntegerEdit_TopNumber.IntValue = 500;
			}
			if(this.BrowseShouldSetStatusToNotCompleted )
			{
				myBrowse.BaseCombo_Status.SelectedValue = enumPurchaseOrderStatusSelection.NotCompleted;
				myBrowse.IntegerEdit_TopNumber.IntValue = 500;
			}
			if(!string.IsNullOrEmpty(this.textEditCode.Text))
			{
				if(HelperString.FieldCount(this.textEditCode.Text,' ')>1)
				{
					myBrowse.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
				}
				else
				{
					myBrowse.upperCaseEdit_Keywords.Text = this.textEditCode.Text;
				}
			}
			if(this.RestrictStaffInputBranch)
			{
				myBrowse.switchEdit_StaffInputBranch.Checked = true;
				myBrowse.switchEdit_StaffInputBranch.ReadOnly = true;
			}
			if(this.RestrictStaffReportingBranch)
			{
				myBrowse.switchEdit_StaffReportingBranch.Checked = true;
				myBrowse.switchEdit_StaffReportingBranch.ReadOnly = true;
			}

			// A chosen order comes back through BrowseAcceptCallback, and a cancel goes to
			// BrowseCancelCallback.
			myBrowse.AcceptHandler = new Callback(this.BrowseAcceptCallback);
			myBrowse.CancelHandler = new Callback(this.BrowseCancelCallback);
            myBrowse.MdiParent = this.ParentForm.MdiParent;
            myBrowse.MaximiseHeight = true;
			myBrowse.Show();
			myBrowse.LoadDataSetAndAssignToGrid();

		}
		#endregion
		#region public void EditCompleteCallback(object callBackObject)
		/// <summary>
		/// EditCompleteCallback
		/// </summary>
		public void  EditCompleteCallback(object callBackObject)
		{
			// The callback object is ignored; ReloadValue refreshes the display from the current
			// IntValue.
			if(!this.IsDisposed)
			{
				// refresh the displayed value
				this.InHandleEdit = false;
				ReloadValue();
			}
		}
		#endregion

		#region public override void HandleEdit()
		/// <summary>
		/// Loads the full purchase order for the current IntValue from the payable service and
		/// opens PurchaseOrderEdit. InHandleEdit stays true until EditCompleteCallback runs or the
		/// control is entered again. Errors go to the status strip.
		/// </summary>
		public override void HandleEdit()
		{
			try
			{
				InHandleEdit = true;
				int Oid = IntValue;
				PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				DataSet ds = payableService.GetPurchaseOrderDataSet(Oid);
				PurchaseOrderEdit myEditForm = new PurchaseOrderEdit();
				myEditForm.MdiParent = this.ParentForm.MdiParent;
				myEditForm.DataSet = ds;
				// the form can send the control new values when it is finished
				// which will automatically update the readonly OnSearchTextBox dependants
				myEditForm.AcceptHandler = new Callback(this.EditCompleteCallback);
				// even if just cancelled, the readonly counterpart needs to be refreshed
				myEditForm.CancelHandler = new Callback(this.BrowseCancelCallback);
				myEditForm.Show();
			}
			catch(Exception e)
			{
				this.StatusStripText = e.Message;
			}
		}
		#endregion
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseOrderLookUp));
			this.SuspendLayout();
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.Image = ((System.Drawing.Image)(resources.GetObject("buttonBrowse.Image")));
			// 
			// buttonEdit
			// 
			this.buttonEdit.Image = ((System.Drawing.Image)(resources.GetObject("buttonEdit.Image")));
			// 
			// buttonClear
			// 
			this.buttonClear.Image = ((System.Drawing.Image)(resources.GetObject("buttonClear.Image")));
			// 
			// PurchaseOrderLookUp
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "PurchaseOrderLookUp";
			this.Enter += new System.EventHandler(this.PurchaseOrderLookUp_Enter);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

        /// <summary>
        /// Entering the control clears InHandleEdit, which also covers a cancelled edit, since the
        /// cancel callback given to the edit form does not reset this flag.
        /// </summary>
        private void PurchaseOrderLookUp_Enter(object sender, EventArgs e)
        {
            this.InHandleEdit = false;
        }
	}
}
