/*
 * Lets the user pick a report order, branch, payable account and date range, then builds and
 * previews a purchase order pending credit report. The constructor fills the order combo from the
 * report's enum with EntityName preselected, and calls the payable service only outside the
 * designer. On accept, the control values are copied into the report's properties, Init runs, and
 * the preview is shown. Failures go to the status strip.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.UI;

using Veldazo.Report;

namespace Veldazo
{
	/// <summary>
	/// Summary description for PurchaseOrderPendingCreditReportEdit.
	/// </summary>
	public class PurchaseOrderPendingCreditReportEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components;
		private Veldazo.BaseCombo cmbReportOrder;
		private Veldazo.BranchLookUp lkupBranch;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Veldazo.PayableAccountLookUp payableAccountLookUp1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Veldazo.DateRangeEdit edtDateRange;

		public PurchaseOrderPendingCreditReportEdit()
		{
			InitializeComponent();

			// Combos
			this.cmbReportOrder.InitialiseComboUsingEnum(typeof(PurchaseOrderPendingCreditReport.enumReportOrder), PurchaseOrderPendingCreditReport.enumReportOrder.EntityName);

			if (!this.DesignMode)
			{
				PayableService clsService = ClientApplicationManager.Instance.Factory.GetPayableService();
				clsService.GetPayableManagerDR();
			}
		}

		#region Overrides

		public override bool HandleAccept()
		{
			try
			{
				// Show the hourglass cursor
				this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				// Create the report and process the data
				PurchaseOrderPendingCreditReport clsReport = new PurchaseOrderPendingCreditReport();
				// SelectedValue is cast directly to the enum. With no selection the cast throws,
				// and the catch below shows the message.
				clsReport.ReportOrder = (PurchaseOrderPendingCreditReport.enumReportOrder) this.cmbReportOrder.SelectedValue;
				clsReport.BranchOid = this.lkupBranch.IntValue;
				clsReport.PayableAccountOid = this.payableAccountLookUp1.IntValue;
				clsReport.StartDate = this.edtDateRange.DateRange.ActualBeginDate;
				clsReport.EndDate = this.edtDateRange.DateRange.ActualEndDate;
				// Init takes no arguments here, so every filter property (order, branch, account,
				// start and end date) must be assigned before it is called.
				clsReport.Init();

				// Display the report
				clsReport.ShowPreview();
			}
			catch (Exception exc)
			{
				StatusStripText = exc.Message;
			}
			finally
			{
				// Reset the cursor
				this.Cursor = System.Windows.Forms.Cursors.Default;
			}
			// Returns false after both success and failure.
			return false;
		}

		public override bool HandleCancel()
		{
            // The try body only sets true, so the method returns true. The false result can only
            // come from the catch.
            bool blnCanClose = false;
			try
			{
				// Always close this form
				blnCanClose = true;
			}
			catch (Exception exc)
			{
                blnCanClose = false;
				StatusStripText = exc.Message;
			}
            return blnCanClose;
		}

		#endregion

		#region Disposal

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.cmbReportOrder = new Veldazo.BaseCombo();
            this.lkupBranch = new Veldazo.BranchLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.payableAccountLookUp1 = new Veldazo.PayableAccountLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.edtDateRange = new Veldazo.DateRangeEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(426, 275);
            this.button_Cancel.TabIndex = 4;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(320, 275);
            this.button_Accept.TabIndex = 3;
            // 
            // cmbReportOrder
            // 
            this.cmbReportOrder.DataSource = null;
            this.cmbReportOrder.DisplayMember = "";
            this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReportOrder.Location = new System.Drawing.Point(15, 25);
            this.cmbReportOrder.Name = "cmbReportOrder";
            this.cmbReportOrder.ReadOnly = false;
            this.cmbReportOrder.Size = new System.Drawing.Size(178, 21);
            this.cmbReportOrder.TabIndex = 1;
            this.cmbReportOrder.ValueMember = "";
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(15, 72);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(392, 20);
            this.lkupBranch.TabIndex = 2;
            this.lkupBranch.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "Report Order";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 13);
            this.label2.TabIndex = 106;
            this.label2.Text = "Branch";
            // 
            // payableAccountLookUp1
            // 
            this.payableAccountLookUp1.IntValue = 0;
            this.payableAccountLookUp1.Location = new System.Drawing.Point(15, 130);
            this.payableAccountLookUp1.Name = "payableAccountLookUp1";
            this.payableAccountLookUp1.ReadOnly = false;
            this.payableAccountLookUp1.Size = new System.Drawing.Size(392, 20);
            this.payableAccountLookUp1.TabIndex = 107;
            this.payableAccountLookUp1.Value = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 13);
            this.label3.TabIndex = 108;
            this.label3.Text = "Payable Account";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 109;
            this.label4.Text = "Date Range";
            // 
            // edtDateRange
            // 
            this.edtDateRange.Location = new System.Drawing.Point(15, 182);
            this.edtDateRange.Name = "edtDateRange";
            this.edtDateRange.Size = new System.Drawing.Size(157, 60);
            this.edtDateRange.TabIndex = 110;
            // 
            // PurchaseOrderPendingCreditReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 322);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edtDateRange);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.payableAccountLookUp1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cmbReportOrder);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label1);
            this.Name = "PurchaseOrderPendingCreditReportEdit";
            this.Text = "Purchase Order Pending Credit Report";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp1, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.edtDateRange, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
