/*
 * Parameter form for the payable contract report. Outside the designer, the constructor checks
 * that the current user holds the payable manager's report security role. Accept copies the
 * supplier, the summary switch, both date ranges and the not-used switch into a new
 * PayableContractReport, initializes it and opens its preview. Errors go to the status strip, and
 * the cursor is reset in every case.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using Veldazo.Report;

namespace Veldazo
{
	public class PayableContractReportEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components = null;

		private PayableAccountLookUp lkupSupplier;

		private System.Windows.Forms.Label label1;

		private SwitchEdit swedtSummaryOnly;

		private DateRangeEdit edtExpiryRange;

		private System.Windows.Forms.Label label2;

		private System.Windows.Forms.Label label3;

		private DateRangeEdit dateRangeEdit_EffectiveDate;

		private SwitchEdit switchEdit_NotUsed;

		public PayableContractReportEdit()
		{
			this.InitializeComponent();
			// The security check runs only at run time, not while the form is hosted in the
			// designer.
			if (!base.DesignMode)
			{
				PayableService payableService = ClientApplicationManager.Instance.Factory.GetPayableService();
				PayableManagerDR payableManagerDR = payableService.GetPayableManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(payableManagerDR.ReportSecurityRole);
			}
		}

		public override bool HandleAccept()
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				PayableContractReport payableContractReport = new PayableContractReport();
				payableContractReport.PayableAccountOid = this.lkupSupplier.IntValue;
				payableContractReport.SummaryOnly = this.swedtSummaryOnly.Checked;
				payableContractReport.EffectiveDateStart = this.dateRangeEdit_EffectiveDate.DateRange.ActualBeginDate;
				payableContractReport.EffectiveDateEnd = this.dateRangeEdit_EffectiveDate.DateRange.ActualEndDate;
				payableContractReport.ExpiryDateStart = this.edtExpiryRange.DateRange.ActualBeginDate;
				payableContractReport.ExpiryDateEnd = this.edtExpiryRange.DateRange.ActualEndDate;
				payableContractReport.NotUsedInNewOrCurrentStock = this.switchEdit_NotUsed.Checked;
				// Init runs only after every filter property has been assigned.
				payableContractReport.Init();
				payableContractReport.ShowPreview();
			}
			catch (Exception ex)
			{
				// Any failure while building or previewing the report is shown in the status strip
				// and not rethrown.
				this.StatusStripText = ex.Message;
			}
			finally
			{
				this.Cursor = Cursors.Default;
			}
			// Returns false whether or not the preview succeeded.
			return false;
		}

		public override bool HandleCancel()
		{
			bool result = false;
			try
			{
				// Nothing in the try body can throw, so Cancel always returns true.
				result = true;
			}
			catch (Exception ex)
			{
				result = false;
				this.StatusStripText = ex.Message;
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lkupSupplier = new PayableAccountLookUp();
			this.label1 = new System.Windows.Forms.Label();
			this.swedtSummaryOnly = new SwitchEdit();
			this.edtExpiryRange = new DateRangeEdit();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.dateRangeEdit_EffectiveDate = new DateRangeEdit();
			this.switchEdit_NotUsed = new SwitchEdit();
			base.SuspendLayout();
			this.button_Cancel.Location = new System.Drawing.Point(435, 314);
			this.button_Cancel.TabIndex = 8;
			this.button_Accept.Location = new System.Drawing.Point(329, 314);
			this.button_Accept.TabIndex = 7;
			this.lkupSupplier.IntValue = 0;
			this.lkupSupplier.Location = new System.Drawing.Point(12, 25);
			this.lkupSupplier.Name = "lkupSupplier";
			this.lkupSupplier.ReadOnly = false;
			this.lkupSupplier.Size = new System.Drawing.Size(393, 20);
			this.lkupSupplier.TabIndex = 1;
			this.lkupSupplier.Value = 0;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(9, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(135, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Supplier (Payable Account)";
			this.swedtSummaryOnly.AutoSize = true;
			this.swedtSummaryOnly.Location = new System.Drawing.Point(241, 76);
			this.swedtSummaryOnly.Name = "swedtSummaryOnly";
			this.swedtSummaryOnly.Size = new System.Drawing.Size(93, 17);
			this.swedtSummaryOnly.TabIndex = 6;
			this.swedtSummaryOnly.Text = "Summary Only";
			this.swedtSummaryOnly.UseVisualStyleBackColor = true;
			this.edtExpiryRange.Location = new System.Drawing.Point(12, 176);
			this.edtExpiryRange.Name = "edtExpiryRange";
			this.edtExpiryRange.Size = new System.Drawing.Size(174, 60);
			this.edtExpiryRange.TabIndex = 5;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(9, 160);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(89, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "Expiring Between";
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 60);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(94, 13);
			this.label3.TabIndex = 2;
			this.label3.Text = "Effective Between";
			this.dateRangeEdit_EffectiveDate.Location = new System.Drawing.Point(12, 76);
			this.dateRangeEdit_EffectiveDate.Name = "dateRangeEdit_EffectiveDate";
			this.dateRangeEdit_EffectiveDate.Size = new System.Drawing.Size(174, 60);
			this.dateRangeEdit_EffectiveDate.TabIndex = 3;
			this.switchEdit_NotUsed.AutoSize = true;
			this.switchEdit_NotUsed.Location = new System.Drawing.Point(9, 253);
			this.switchEdit_NotUsed.Name = "switchEdit_NotUsed";
			this.switchEdit_NotUsed.Size = new System.Drawing.Size(177, 17);
			this.switchEdit_NotUsed.TabIndex = 103;
			this.switchEdit_NotUsed.Text = "Not Used in New/Current Stock";
			this.switchEdit_NotUsed.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.ClientSize = new System.Drawing.Size(547, 361);
			base.Controls.Add(this.switchEdit_NotUsed);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.dateRangeEdit_EffectiveDate);
			base.Controls.Add(this.label2);
			base.Controls.Add(this.lkupSupplier);
			base.Controls.Add(this.swedtSummaryOnly);
			base.Controls.Add(this.edtExpiryRange);
			base.Controls.Add(this.label1);
			base.Name = "PayableContractReportEdit";
			this.Text = "Payable Contract Report";
			base.Controls.SetChildIndex(this.label1, 0);
			base.Controls.SetChildIndex(this.edtExpiryRange, 0);
			base.Controls.SetChildIndex(this.swedtSummaryOnly, 0);
			base.Controls.SetChildIndex(this.lkupSupplier, 0);
			base.Controls.SetChildIndex(this.button_Accept, 0);
			base.Controls.SetChildIndex(this.button_Cancel, 0);
			base.Controls.SetChildIndex(this.label2, 0);
			base.Controls.SetChildIndex(this.dateRangeEdit_EffectiveDate, 0);
			base.Controls.SetChildIndex(this.label3, 0);
			base.Controls.SetChildIndex(this.switchEdit_NotUsed, 0);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
