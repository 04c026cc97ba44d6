/*
 * Dialog that gathers the branch, supplier, ordering, date range and pending filters for the
 * outstanding purchase order lines report, then builds and previews it. The constructor fills the
 * order combo from an enum and sets a default choice. Accept copies every control into a new
 * report before calling Init and ShowPreview, and reports errors in the status strip.
 */
using System;
using System.Windows.Forms;


namespace Veldazo
{
	public class PurchaseOrderLinesOutstandingReportEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components;

		private BranchLookUp lkupBranch;
		private BaseCombo cmbReportOrder;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private PayableAccountLookUp payableAccountLookUp_Supplier;
		private System.Windows.Forms.Label label3;
        private SwitchEdit switchEdit_PendingOnly;
        private SwitchEdit switchEdit_IgnorePending;
        private SwitchEdit switchEdit_ShowSupplierNotes;
        private System.Windows.Forms.Label label4;
        private DateRangeEdit edtDateRange;

		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
            this.lkupBranch = new BranchLookUp();
            this.cmbReportOrder = new BaseCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.payableAccountLookUp_Supplier = new PayableAccountLookUp();
            this.label3 = new System.Windows.Forms.Label();
            this.switchEdit_PendingOnly = new SwitchEdit();
            this.switchEdit_IgnorePending = new SwitchEdit();
            this.switchEdit_ShowSupplierNotes = new SwitchEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.edtDateRange = new DateRangeEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(414, 288);
            this.button_Cancel.TabIndex = 7;
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(308, 288);
            this.button_Accept.TabIndex = 6;
            // 
            // lkupBranch
            // 
            this.lkupBranch.IntValue = 0;
            this.lkupBranch.Location = new System.Drawing.Point(15, 72);
            this.lkupBranch.Name = "lkupBranch";
            this.lkupBranch.ReadOnly = false;
            this.lkupBranch.Size = new System.Drawing.Size(401, 20);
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
            this.payableAccountLookUp_Supplier.IntValue = 0;
            this.payableAccountLookUp_Supplier.Location = new System.Drawing.Point(15, 127);
            this.payableAccountLookUp_Supplier.Name = "payableAccountLookUp_Supplier";
            this.payableAccountLookUp_Supplier.ReadOnly = false;
            this.payableAccountLookUp_Supplier.Size = new System.Drawing.Size(401, 20);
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
            // switchEdit_PendingOnly
            // 
            this.switchEdit_PendingOnly.AutoSize = true;
            this.switchEdit_PendingOnly.Location = new System.Drawing.Point(11, 251);
            this.switchEdit_PendingOnly.Name = "switchEdit_PendingOnly";
            this.switchEdit_PendingOnly.Size = new System.Drawing.Size(89, 17);
            this.switchEdit_PendingOnly.TabIndex = 103;
            this.switchEdit_PendingOnly.Text = "Pending Only";
            this.switchEdit_PendingOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_IgnorePending
            // 
            this.switchEdit_IgnorePending.AutoSize = true;
            this.switchEdit_IgnorePending.Location = new System.Drawing.Point(106, 251);
            this.switchEdit_IgnorePending.Name = "switchEdit_IgnorePending";
            this.switchEdit_IgnorePending.Size = new System.Drawing.Size(98, 17);
            this.switchEdit_IgnorePending.TabIndex = 104;
            this.switchEdit_IgnorePending.Text = "Ignore Pending";
            this.switchEdit_IgnorePending.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ShowSupplierNotes
            // 
            this.switchEdit_ShowSupplierNotes.AutoSize = true;
            this.switchEdit_ShowSupplierNotes.Location = new System.Drawing.Point(287, 251);
            this.switchEdit_ShowSupplierNotes.Name = "switchEdit_ShowSupplierNotes";
            this.switchEdit_ShowSupplierNotes.Size = new System.Drawing.Size(125, 17);
            this.switchEdit_ShowSupplierNotes.TabIndex = 105;
            this.switchEdit_ShowSupplierNotes.Text = "Show Supplier Notes";
            this.switchEdit_ShowSupplierNotes.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 157);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 106;
            this.label4.Text = "Date Range";
            // 
            // edtDateRange
            // 
            this.edtDateRange.Location = new System.Drawing.Point(15, 173);
            this.edtDateRange.Name = "edtDateRange";
            this.edtDateRange.Size = new System.Drawing.Size(157, 60);
            this.edtDateRange.TabIndex = 107;
            // 
            // PurchaseOrderLinesOutstandingReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(526, 335);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.edtDateRange);
            this.Controls.Add(this.switchEdit_ShowSupplierNotes);
            this.Controls.Add(this.switchEdit_IgnorePending);
            this.Controls.Add(this.switchEdit_PendingOnly);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.payableAccountLookUp_Supplier);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lkupBranch);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbReportOrder);
            this.Name = "PurchaseOrderLinesOutstandingReportEdit";
            this.Text = "Purchase Order Lines Outstanding Report";
            this.Controls.SetChildIndex(this.cmbReportOrder, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.lkupBranch, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.payableAccountLookUp_Supplier, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.switchEdit_PendingOnly, 0);
            this.Controls.SetChildIndex(this.switchEdit_IgnorePending, 0);
            this.Controls.SetChildIndex(this.switchEdit_ShowSupplierNotes, 0);
            this.Controls.SetChildIndex(this.edtDateRange, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		public PurchaseOrderLinesOutstandingReportEdit()
		{
			InitializeComponent();

            // The combo's items come from the enum type's values, so SelectedValue holds an enum
            // value that HandleAccept casts back.
            cmbReportOrder.InitialiseComboUsingEnum(typeof(Report.PurchaseOrderLinesOutstandingReport.enumReportOrder), Report.PurchaseOrderOutstandingReport.enumReportOrder.BranchWeekSupplier);
		}

		public override bool HandleAccept()
		{
			try 
			{
				Cursor = Cursors.WaitCursor;
			
				Report.PurchaseOrderLinesOutstandingReport report = new Report.PurchaseOrderLinesOutstandingReport();

                report.BranchOid = lkupBranch.IntValue;
                report.SupplierOid = payableAccountLookUp_Supplier.IntValue;
                // If nothing is selected, unboxing a null SelectedValue throws, and the catch
                // below shows the message instead of opening the report.
                report.ReportOrder = (Report.PurchaseOrderLinesOutstandingReport.enumReportOrder)cmbReportOrder.SelectedValue;
                // Both pending switches are passed as they stand; nothing here stops both from
                // being checked.
                report.IgnorePending = switchEdit_IgnorePending.Checked;
                report.PendingOnly = switchEdit_PendingOnly.Checked;
                report.ShowSupplierNotes = switchEdit_ShowSupplierNotes.Checked;
                report.StartDate = edtDateRange.DateRange.ActualBeginDate;
                report.EndDate = edtDateRange.DateRange.ActualEndDate;

				report.Init();
				report.ShowPreview();
			}
			catch(System.Exception ex) 
			{
				StatusStripText = ex.Message;
			}
			finally
			{
				Cursor = Cursors.Default;
			}

			return false;
		}

		
		/// <summary>
		/// Always ends with true, since the try body cannot throw.
		/// </summary>
		public override bool HandleCancel()
		{
			bool retValue = false;

			try
			{
				retValue = true;
			}
			catch(System.Exception ex) 
			{
				retValue = false;
				StatusStripText = ex.Message;
			}

			return retValue;
		}
	}
}
