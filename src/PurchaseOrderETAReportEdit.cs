/*
 * Gathers filter choices for a purchase order ETA report and runs it. The constructor fills the
 * report order combo from the report's own enum. On accept, HandleAccept copies each control's
 * value onto a new PurchaseOrderETAReport, then calls Init and ShowPreview in that order. Any
 * exception message goes to the status strip instead of propagating. The designer code sets each
 * lookup to 0 before the user edits it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Veldazo.SystemCode;
using Veldazo.Report;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
	/// <summary>
	/// Dialog whose base class calls HandleAccept and HandleCancel. It also supplies the Accept and
	/// Cancel buttons that InitializeComponent only positions.
	/// </summary>
	public class PurchaseOrderETAReportEdit : BaseReportForm
	{
		private BranchLookUp lkupBranch;

		private BaseCombo cmbReportOrder;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private PayableAccountLookUp payableAccountLookUp_Supplier;
		private System.Windows.Forms.Label label3;
		private SwitchEdit switchEdit_ShowSupplierNotes;
		private SwitchEdit switchEdit_ShowInternalNotes;
		private ReceivableAccountLookUp receivableAccountLookUp1;
		private System.Windows.Forms.Label label4;
		private StockLookUp stockLookUp_StockOid;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label_KitOid;
		private StockLookUp stockLookUp_KitOid;
		private SwitchEdit switchEdit_PendingOnly;
		private SwitchEdit switchEdit_IgnorePending;
		private DateRangeEdit dateRangeEdit_OrderDate;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private DateRangeEdit dateRangeEdit_ExpectedDeliveryDate;
		private SwitchEdit switchEdit_HasNoExpectedDeliveryDate;
		private SwitchEdit switchEdit_HasBackOrders;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public PurchaseOrderETAReportEdit()
		{
			InitializeComponent();

			// Must run after InitializeComponent, since cmbReportOrder is created there. The enum
			// values loaded here are what HandleAccept later casts SelectedValue back to.
			cmbReportOrder.InitialiseComboUsingEnum(typeof(PurchaseOrderETAReport.enumReportOrder),PurchaseOrderOutstandingReport.enumReportOrder.CodeAsc);
		}
		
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lkupBranch = new BranchLookUp();
			this.cmbReportOrder = new BaseCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.payableAccountLookUp_Supplier = new PayableAccountLookUp();
			this.label3 = new System.Windows.Forms.Label();
			this.switchEdit_ShowSupplierNotes = new SwitchEdit();
			this.switchEdit_ShowInternalNotes = new SwitchEdit();
			this.receivableAccountLookUp1 = new ReceivableAccountLookUp();
			this.label4 = new System.Windows.Forms.Label();
			this.stockLookUp_StockOid = new StockLookUp();
			this.label5 = new System.Windows.Forms.Label();
			this.label_KitOid = new System.Windows.Forms.Label();
			this.stockLookUp_KitOid = new StockLookUp();
			this.switchEdit_PendingOnly = new SwitchEdit();
			this.switchEdit_IgnorePending = new SwitchEdit();
			this.dateRangeEdit_OrderDate = new DateRangeEdit();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.dateRangeEdit_ExpectedDeliveryDate = new DateRangeEdit();
			this.switchEdit_HasNoExpectedDeliveryDate = new SwitchEdit();
			this.switchEdit_HasBackOrders = new SwitchEdit();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(680, 526);
			this.button_Cancel.TabIndex = 23;
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(574, 526);
			this.button_Accept.TabIndex = 22;
			// 
			// lkupBranch
			// 
			this.lkupBranch.IntValue = (int)0;
			this.lkupBranch.Location = new System.Drawing.Point(15, 72);
			this.lkupBranch.Name = "lkupBranch";
			this.lkupBranch.ReadOnly = false;
			this.lkupBranch.Size = new System.Drawing.Size(409, 20);
			this.lkupBranch.TabIndex = 3;
			this.lkupBranch.Value = ((object)(0));
			// 
			// cmbReportOrder
			// 
			this.cmbReportOrder.DataSource = null;
			this.cmbReportOrder.DisplayMember = "";
			this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReportOrder.Location = new System.Drawing.Point(15, 25);
			this.cmbReportOrder.Name = "cmbReportOrder";
			this.cmbReportOrder.ReadOnly = false;
			this.cmbReportOrder.Size = new System.Drawing.Size(204, 21);
			this.cmbReportOrder.TabIndex = 1;
			this.cmbReportOrder.ValueMember = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(68, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Report Order";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(12, 56);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Branch";
			// 
			// payableAccountLookUp_Supplier
			// 
			this.payableAccountLookUp_Supplier.IntValue = (int)0;
			this.payableAccountLookUp_Supplier.Location = new System.Drawing.Point(15, 127);
			this.payableAccountLookUp_Supplier.Name = "payableAccountLookUp_Supplier";
			this.payableAccountLookUp_Supplier.ReadOnly = false;
			this.payableAccountLookUp_Supplier.Size = new System.Drawing.Size(409, 20);
			this.payableAccountLookUp_Supplier.TabIndex = 5;
			this.payableAccountLookUp_Supplier.Value = ((object)(0));
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(12, 111);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(45, 13);
			this.label3.TabIndex = 4;
			this.label3.Text = "Supplier";
			// 
			// switchEdit_ShowSupplierNotes
			// 
			this.switchEdit_ShowSupplierNotes.AutoSize = true;
			this.switchEdit_ShowSupplierNotes.Location = new System.Drawing.Point(430, 127);
			this.switchEdit_ShowSupplierNotes.Name = "switchEdit_ShowSupplierNotes";
			this.switchEdit_ShowSupplierNotes.Size = new System.Drawing.Size(202, 17);
			this.switchEdit_ShowSupplierNotes.TabIndex = 19;
			this.switchEdit_ShowSupplierNotes.Text = "Show Purchase Order Supplier Notes";
			this.switchEdit_ShowSupplierNotes.UseVisualStyleBackColor = true;
			// 
			// switchEdit_ShowInternalNotes
			// 
			this.switchEdit_ShowInternalNotes.AutoSize = true;
			this.switchEdit_ShowInternalNotes.Location = new System.Drawing.Point(433, 150);
			this.switchEdit_ShowInternalNotes.Name = "switchEdit_ShowInternalNotes";
			this.switchEdit_ShowInternalNotes.Size = new System.Drawing.Size(199, 17);
			this.switchEdit_ShowInternalNotes.TabIndex = 20;
			this.switchEdit_ShowInternalNotes.Text = "Show Purchase Order Internal Notes";
			this.switchEdit_ShowInternalNotes.UseVisualStyleBackColor = true;
			// 
			// receivableAccountLookUp1
			// 
			this.receivableAccountLookUp1.IntValue = (int)0;
			this.receivableAccountLookUp1.Location = new System.Drawing.Point(15, 177);
			this.receivableAccountLookUp1.Name = "receivableAccountLookUp1";
			this.receivableAccountLookUp1.ReadOnly = false;
			this.receivableAccountLookUp1.Size = new System.Drawing.Size(409, 20);
			this.receivableAccountLookUp1.TabIndex = 7;
			this.receivableAccountLookUp1.Value = ((object)(0));
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(12, 161);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(104, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Receivable Account";
			// 
			// stockLookUp_StockOid
			// 
			this.stockLookUp_StockOid.IntValue = (int)0;
			this.stockLookUp_StockOid.Location = new System.Drawing.Point(15, 229);
			this.stockLookUp_StockOid.Name = "stockLookUp_StockOid";
			this.stockLookUp_StockOid.ReadOnly = false;
			this.stockLookUp_StockOid.Size = new System.Drawing.Size(409, 20);
			this.stockLookUp_StockOid.TabIndex = 9;
			this.stockLookUp_StockOid.Value = ((object)(0));
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(12, 213);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(140, 13);
			this.label5.TabIndex = 8;
			this.label5.Text = "Purchase Order Stock Code";
			// 
			// label_KitOid
			// 
			this.label_KitOid.AutoSize = true;
			this.label_KitOid.Location = new System.Drawing.Point(17, 271);
			this.label_KitOid.Name = "label_KitOid";
			this.label_KitOid.Size = new System.Drawing.Size(136, 13);
			this.label_KitOid.TabIndex = 10;
			this.label_KitOid.Text = "Sales Order Stock Kit Code";
			// 
			// stockLookUp_KitOid
			// 
			this.stockLookUp_KitOid.IntValue = (int)0;
			this.stockLookUp_KitOid.Location = new System.Drawing.Point(15, 287);
			this.stockLookUp_KitOid.Name = "stockLookUp_KitOid";
			this.stockLookUp_KitOid.ReadOnly = false;
			this.stockLookUp_KitOid.Size = new System.Drawing.Size(409, 20);
			this.stockLookUp_KitOid.TabIndex = 11;
			this.stockLookUp_KitOid.Value = ((object)(0));
			// 
			// switchEdit_PendingOnly
			// 
			this.switchEdit_PendingOnly.AutoSize = true;
			this.switchEdit_PendingOnly.Location = new System.Drawing.Point(540, 75);
			this.switchEdit_PendingOnly.Name = "switchEdit_PendingOnly";
			this.switchEdit_PendingOnly.Size = new System.Drawing.Size(89, 17);
			this.switchEdit_PendingOnly.TabIndex = 17;
			this.switchEdit_PendingOnly.Text = "Pending Only";
			this.switchEdit_PendingOnly.UseVisualStyleBackColor = true;
			// 
			// switchEdit_IgnorePending
			// 
			this.switchEdit_IgnorePending.AutoSize = true;
			this.switchEdit_IgnorePending.Location = new System.Drawing.Point(528, 98);
			this.switchEdit_IgnorePending.Name = "switchEdit_IgnorePending";
			this.switchEdit_IgnorePending.Size = new System.Drawing.Size(101, 17);
			this.switchEdit_IgnorePending.TabIndex = 18;
			this.switchEdit_IgnorePending.Text = "Ignore Pending ";
			this.switchEdit_IgnorePending.UseVisualStyleBackColor = true;
			// 
			// dateRangeEdit_OrderDate
			// 
			this.dateRangeEdit_OrderDate.Location = new System.Drawing.Point(15, 343);
			this.dateRangeEdit_OrderDate.Name = "dateRangeEdit_OrderDate";
			this.dateRangeEdit_OrderDate.Size = new System.Drawing.Size(140, 60);
			this.dateRangeEdit_OrderDate.TabIndex = 13;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(12, 327);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(59, 13);
			this.label6.TabIndex = 12;
			this.label6.Text = "Order Date";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(177, 327);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(119, 13);
			this.label7.TabIndex = 14;
			this.label7.Text = "Expected Delivery Date";
			// 
			// dateRangeEdit_ExpectedDeliveryDate
			// 
			this.dateRangeEdit_ExpectedDeliveryDate.Location = new System.Drawing.Point(180, 343);
			this.dateRangeEdit_ExpectedDeliveryDate.Name = "dateRangeEdit_ExpectedDeliveryDate";
			this.dateRangeEdit_ExpectedDeliveryDate.Size = new System.Drawing.Size(140, 60);
			this.dateRangeEdit_ExpectedDeliveryDate.TabIndex = 15;
			// 
			// switchEdit_HasNoExpectedDeliveryDate
			// 
			this.switchEdit_HasNoExpectedDeliveryDate.AutoSize = true;
			this.switchEdit_HasNoExpectedDeliveryDate.Location = new System.Drawing.Point(326, 343);
			this.switchEdit_HasNoExpectedDeliveryDate.Name = "switchEdit_HasNoExpectedDeliveryDate";
			this.switchEdit_HasNoExpectedDeliveryDate.Size = new System.Drawing.Size(177, 17);
			this.switchEdit_HasNoExpectedDeliveryDate.TabIndex = 16;
			this.switchEdit_HasNoExpectedDeliveryDate.Text = "Has No Expected Delivery Date";
			this.switchEdit_HasNoExpectedDeliveryDate.UseVisualStyleBackColor = true;
			// 
			// switchEdit_HasBackOrders
			// 
			this.switchEdit_HasBackOrders.AutoSize = true;
			this.switchEdit_HasBackOrders.Location = new System.Drawing.Point(522, 177);
			this.switchEdit_HasBackOrders.Name = "switchEdit_HasBackOrders";
			this.switchEdit_HasBackOrders.Size = new System.Drawing.Size(107, 17);
			this.switchEdit_HasBackOrders.TabIndex = 21;
			this.switchEdit_HasBackOrders.Text = "Has Back Orders";
			this.switchEdit_HasBackOrders.UseVisualStyleBackColor = true;
			// 
			// PurchaseOrderETAReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 573);
			this.Controls.Add(this.switchEdit_HasBackOrders);
			this.Controls.Add(this.switchEdit_HasNoExpectedDeliveryDate);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.dateRangeEdit_ExpectedDeliveryDate);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.dateRangeEdit_OrderDate);
			this.Controls.Add(this.switchEdit_IgnorePending);
			this.Controls.Add(this.switchEdit_PendingOnly);
			this.Controls.Add(this.label_KitOid);
			this.Controls.Add(this.stockLookUp_KitOid);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.stockLookUp_StockOid);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.receivableAccountLookUp1);
			this.Controls.Add(this.switchEdit_ShowInternalNotes);
			this.Controls.Add(this.switchEdit_ShowSupplierNotes);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.payableAccountLookUp_Supplier);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.lkupBranch);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cmbReportOrder);
			this.Name = "PurchaseOrderETAReportEdit";
			this.Text = "Purchase Order ETA Report";
			this.Controls.SetChildIndex(this.cmbReportOrder, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.lkupBranch, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.Controls.SetChildIndex(this.payableAccountLookUp_Supplier, 0);
			this.Controls.SetChildIndex(this.label3, 0);
			this.Controls.SetChildIndex(this.switchEdit_ShowSupplierNotes, 0);
			this.Controls.SetChildIndex(this.switchEdit_ShowInternalNotes, 0);
			this.Controls.SetChildIndex(this.receivableAccountLookUp1, 0);
			this.Controls.SetChildIndex(this.label4, 0);
			this.Controls.SetChildIndex(this.stockLookUp_StockOid, 0);
			this.Controls.SetChildIndex(this.label5, 0);
			this.Controls.SetChildIndex(this.stockLookUp_KitOid, 0);
			this.Controls.SetChildIndex(this.label_KitOid, 0);
			this.Controls.SetChildIndex(this.switchEdit_PendingOnly, 0);
			this.Controls.SetChildIndex(this.switchEdit_IgnorePending, 0);
			this.Controls.SetChildIndex(this.dateRangeEdit_OrderDate, 0);
			this.Controls.SetChildIndex(this.label6, 0);
			this.Controls.SetChildIndex(this.dateRangeEdit_ExpectedDeliveryDate, 0);
			this.Controls.SetChildIndex(this.label7, 0);
			this.Controls.SetChildIndex(this.switchEdit_HasNoExpectedDeliveryDate, 0);
			this.Controls.SetChildIndex(this.switchEdit_HasBackOrders, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public override bool HandleAccept()
		{
			try
			{
				// The wait cursor is reset in the finally block, so it is restored even when
				// building or previewing the report throws.
				this.Cursor = Cursors.WaitCursor;

				// New ReportProcessor
				PurchaseOrderETAReport lobjPurchaseOrderETAReport = new PurchaseOrderETAReport();

				// Branch
				lobjPurchaseOrderETAReport.BranchOid =  lkupBranch.IntValue;
				lobjPurchaseOrderETAReport.SupplierOid = payableAccountLookUp_Supplier.IntValue;
				lobjPurchaseOrderETAReport.ReceivableAccountOid = receivableAccountLookUp1.IntValue;
				// Unboxes SelectedValue straight to the enum. If nothing is selected, the null
				// throws, and the catch below shows the message.
				lobjPurchaseOrderETAReport.ReportOrder = (PurchaseOrderETAReport.enumReportOrder)cmbReportOrder.SelectedValue;
				lobjPurchaseOrderETAReport.ShowInternalNotes = switchEdit_ShowInternalNotes.Checked;
				lobjPurchaseOrderETAReport.ShowSupplierNotes = switchEdit_ShowSupplierNotes.Checked;
				lobjPurchaseOrderETAReport.PendingOnly = switchEdit_PendingOnly.Checked;
				lobjPurchaseOrderETAReport.IgnorePending = switchEdit_IgnorePending.Checked;
				lobjPurchaseOrderETAReport.StockOid = stockLookUp_StockOid.IntValue;
				lobjPurchaseOrderETAReport.KitOid = stockLookUp_KitOid.IntValue;
				// Each date range supplies both ends separately, so the report gets four
				// independent date bounds.
				lobjPurchaseOrderETAReport.OrderStartDate = dateRangeEdit_OrderDate.DateRange.ActualBeginDate;
				lobjPurchaseOrderETAReport.OrderEndDate = dateRangeEdit_OrderDate.DateRange.ActualEndDate;
				lobjPurchaseOrderETAReport.ExpectedStartDate = dateRangeEdit_ExpectedDeliveryDate.DateRange.ActualBeginDate;
				lobjPurchaseOrderETAReport.ExpectedEndDate = dateRangeEdit_ExpectedDeliveryDate.DateRange.ActualEndDate;
				lobjPurchaseOrderETAReport.HasBackOrders = switchEdit_HasBackOrders.Checked;
				lobjPurchaseOrderETAReport.HasNoExpectedDeliveryDate = switchEdit_HasNoExpectedDeliveryDate.Checked;

				// Init is called only after every filter property above has been assigned, and the
				// preview opens only after Init returns.
				lobjPurchaseOrderETAReport.Init();
				lobjPurchaseOrderETAReport.ShowPreview();
			}
			catch (Exception lexException)
			{
				// Errors are reported to the user rather than rethrown, so a failed preview leaves
				// the form open.
				this.StatusStripText = lexException.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// False is returned on every path, whether the preview succeeded or failed.
			return false;
		}

		public override bool HandleCancel()
		{
			bool lblnCanceled = false;

			try
			{
				// Cancel always succeeds here. The catch would only set false and show a message
				// if this assignment threw.
				lblnCanceled = true;
			}
			catch (Exception lexException)
			{
				lblnCanceled = false;
				this.StatusStripText = lexException.Message;
			}
			return lblnCanceled;
		
		}

	}
}
