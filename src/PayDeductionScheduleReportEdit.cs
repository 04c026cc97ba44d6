/*
 * Dialog that collects a pay item and two dates for the deduction schedule report and opens its
 * preview. The constructor first checks the user's report security role. Each accept copies the
 * control values into a new report, then calls Init and ShowPreview.
 */
using System;
using System.Windows.Forms;


namespace Veldazo
{
	public class PayDeductionScheduleReportEdit : BaseReportForm
	{
		private System.ComponentModel.IContainer components;
		private DateEdit dateEdit_PeriodEnd;
		private System.Windows.Forms.Label label2;
		private PayItemLookUp payItemLookUp1;
        private System.Windows.Forms.Label label1;
        private DateEdit dateEdit_PayDate;
        private System.Windows.Forms.Label label3;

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
            this.dateEdit_PeriodEnd = new DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.payItemLookUp1 = new PayItemLookUp();
            this.label1 = new System.Windows.Forms.Label();
            this.dateEdit_PayDate = new DateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(333, 162);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(233, 162);
            // 
            // dateEdit_PeriodEnd
            // 
            this.dateEdit_PeriodEnd.Location = new System.Drawing.Point(15, 69);
            this.dateEdit_PeriodEnd.Name = "dateEdit_PeriodEnd";
            this.dateEdit_PeriodEnd.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_PeriodEnd.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Period End Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // payItemLookUp1
            // 
            this.payItemLookUp1.IntValue = 0;
            this.payItemLookUp1.Location = new System.Drawing.Point(15, 29);
            this.payItemLookUp1.Name = "payItemLookUp1";
            this.payItemLookUp1.ReadOnly = false;
            this.payItemLookUp1.Size = new System.Drawing.Size(402, 20);
            this.payItemLookUp1.TabIndex = 1;
            this.payItemLookUp1.Value = ((object)(0));
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(402, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Pay Item (Leave blank to list all deductions)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_PayDate
            // 
            this.dateEdit_PayDate.Location = new System.Drawing.Point(15, 112);
            this.dateEdit_PayDate.Name = "dateEdit_PayDate";
            this.dateEdit_PayDate.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_PayDate.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(15, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 20);
            this.label3.TabIndex = 4;
            this.label3.Text = "Pay Date";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayDeductionScheduleReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(433, 209);
            this.Controls.Add(this.dateEdit_PayDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateEdit_PeriodEnd);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.payItemLookUp1);
            this.Controls.Add(this.label1);
            this.Name = "PayDeductionScheduleReportEdit";
            this.Text = "Deduction Schedule Report";
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.payItemLookUp1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dateEdit_PeriodEnd, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.dateEdit_PayDate, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		public PayDeductionScheduleReportEdit()
		{
			InitializeComponent();

			// DesignMode is checked so the designer can build the form without calling the payroll
			// service. At runtime the required role comes from the service's pay manager row.
			if (!DesignMode)
			{
				PayrollService tempService = ClientApplicationManager.Instance.Factory.GetPayrollService();
				PayManagerDR aDataRow  = tempService.GetPayManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole( aDataRow.ReportSecurityRole );
			}
		}

		public override bool HandleAccept()
		{
			try 
			{
				Cursor = Cursors.WaitCursor;
			
				Report.PayDeductionScheduleReport report = new Report.PayDeductionScheduleReport();

				report.PayItemOid = payItemLookUp1.IntValue;
				report.PeriodEndDate = dateEdit_PeriodEnd.DateTimeValue;
                report.PayDate = dateEdit_PayDate.DateTimeValue;
				report.Init();
				report.ShowPreview();
			}
			catch(System.Exception ex) 
			{
				// Any failure in building or previewing the report is shown in the status strip
				// instead of propagating. The finally block restores the cursor either way.
				StatusStripText = ex.Message;
			}
			finally
			{
				Cursor = Cursors.Default;
			}

			// Returns false whether the preview succeeded or failed.
			return false;
		}

		
		public override bool HandleCancel()
		{
			return true;
		}
	}
}
