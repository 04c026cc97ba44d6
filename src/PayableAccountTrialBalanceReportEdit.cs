/*
 * Collects a report order, a summary-only switch and a month-ending date, then builds and previews
 * a payable account trial balance report from them. The constructor checks the user against the
 * payable manager's report security role and fills the order combo from the report's order enum.
 * On accept, the chosen date is checked against the payable manager's month-ending date before any
 * report is built. Any exception is shown in the status strip instead of being rethrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Veldazo.BusinessLogic;
using Veldazo.Report;
using VeldazoClient;

namespace Veldazo
{
	/// <summary>
	/// Summary description for Payable Account Trial BalanceReportEdit.
	/// </summary>
	public class PayableAccountTrialBalanceReportEdit : BaseReportForm
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label2;
		private BaseCombo cmbReportOrder;
		private SwitchEdit swedtSummary;
		private System.Windows.Forms.Label label1;
		public DateMonthEndEdit edtMonthEnd;
	
		protected override void Dispose( bool disposing )
		{
			if(disposing && components != null)
				components.Dispose();

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.label2 = new System.Windows.Forms.Label();
			this.cmbReportOrder = new Veldazo.BaseCombo();
			this.edtMonthEnd = new Veldazo.DateMonthEndEdit();
			this.swedtSummary = new Veldazo.SwitchEdit();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// button_Cancel
			// 
			this.button_Cancel.Location = new System.Drawing.Point(361, 130);
			// 
			// button_Accept
			// 
			this.button_Accept.Location = new System.Drawing.Point(261, 130);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(281, 9);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(143, 20);
			this.label2.TabIndex = 121;
			this.label2.Text = "Month Ending Date";
			this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// cmbReportOrder
			// 
			this.cmbReportOrder.DataSource = null;
			this.cmbReportOrder.DisplayMember = "";
			this.cmbReportOrder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbReportOrder.Location = new System.Drawing.Point(10, 29);
			this.cmbReportOrder.Name = "cmbReportOrder";
			this.cmbReportOrder.ReadOnly = false;
			this.cmbReportOrder.Size = new System.Drawing.Size(211, 21);
			this.cmbReportOrder.TabIndex = 118;
			this.cmbReportOrder.ValueMember = "";
			// 
			// edtMonthEnd
			// 
			this.edtMonthEnd.Location = new System.Drawing.Point(281, 29);
			this.edtMonthEnd.Name = "edtMonthEnd";
			this.edtMonthEnd.Size = new System.Drawing.Size(143, 20);
			this.edtMonthEnd.TabIndex = 122;
			// 
			// swedtSummary
			// 
			this.swedtSummary.Location = new System.Drawing.Point(10, 71);
			this.swedtSummary.Name = "swedtSummary";
			this.swedtSummary.Size = new System.Drawing.Size(211, 20);
			this.swedtSummary.TabIndex = 119;
			this.swedtSummary.Text = "Summary Only";
			this.swedtSummary.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(10, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(211, 20);
			this.label1.TabIndex = 117;
			this.label1.Text = "Report Order";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// PayableAccountTrialBalanceReportEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(461, 177);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cmbReportOrder);
			this.Controls.Add(this.edtMonthEnd);
			this.Controls.Add(this.swedtSummary);
			this.Controls.Add(this.label1);
			this.Name = "PayableAccountTrialBalanceReportEdit";
			this.Text = "Payable Account Trial Balance Report";
			this.Controls.SetChildIndex(this.button_Cancel, 0);
			this.Controls.SetChildIndex(this.button_Accept, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.swedtSummary, 0);
			this.Controls.SetChildIndex(this.edtMonthEnd, 0);
			this.Controls.SetChildIndex(this.cmbReportOrder, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public PayableAccountTrialBalanceReportEdit() : 
			base()
		{
			//
			// Required for Windows Form Designer support
			//
			this.InitializeComponent();

			// The service calls and security check are skipped while the form is hosted in the
			// designer.
			if(!this.DesignMode)
			{
				PayableService svc = ClientApplicationManager.Instance.Factory.GetPayableService();
				PayableManagerDR ssDR = svc.GetPayableManagerDR();
				ClientApplicationManager.Instance.CheckUserContainsSecurityRole(ssDR.ReportSecurityRole);
				// The combo items come from the enum, with BranchDimensionAge preselected, so the
				// cast of SelectedValue on accept gets an enum value back.
				this.cmbReportOrder.InitialiseComboUsingEnum(typeof(PayableAccountTrialBalanceReport.enumReportOrder),PayableAccountTrialBalanceReport.enumReportOrder.BranchDimensionAge);
			}
		}

		public override bool HandleAccept()
		{
			try
			{
				PayableService svc = ClientApplicationManager.Instance.Factory.GetPayableService();
				PayableManagerDR ssDR = svc.GetPayableManagerDR();
				// For example, a date one month after the recorded month-ending date throws here
				// and no report is built, while an equal or earlier date passes.
				if (this.edtMonthEnd.DateTimeValue >ssDR.MonthEndingDate)
					throw new Exception("Payable Trial Balance only available after the Payable Month End has been run");

				Cursor = Cursors.WaitCursor;

				PayableAccountTrialBalanceReport	report = new PayableAccountTrialBalanceReport();
				report.ReportOrder = (PayableAccountTrialBalanceReport.enumReportOrder)this.cmbReportOrder.SelectedValue;
				report.SummaryOnly = this.swedtSummary.Checked;
				report.MonthEndDate = this.edtMonthEnd.DateTimeValue;
				
				// Assigned before Init, so any progress the report raises while loading goes to
				// DisplayProgress.
				report.Progress = new ProgressDelegate(DisplayProgress);
				
				DisplayProgress("Loading data from the server...");
				report.Init();
		
				report.ShowPreview();

				// False is returned after a successful preview as well as on error, while
				// HandleCancel returns true.
				return false;
			}
			catch(Exception err)
			{
				StatusStripText = err.Message;
				return false;
			}
			finally
			{
				// Runs on every path, including when the month-end check throws before the wait
				// cursor is set.
				Cursor = System.Windows.Forms.Cursors.Default;
			}
		}

		public override bool HandleCancel()
		{
			return true;
		}
	}
}
