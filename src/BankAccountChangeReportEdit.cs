/*
 * Lets the user pick a start and end date and opens a print preview of the bank account change
 * report for that range. HandleAccept builds the report from the two date editors, and any error
 * is shown in the status strip rather than thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using VeldazoV7DataDefinition.Common;
using VeldazoV7Reports;
using DevExpress.XtraReports.UI;

namespace Veldazo
{
	/// <summary>
	/// Select date(s) for the Bank Accounts Change Report - the report that enables us to see what
	/// changes have been made to Bank Accounts over a date range.
	/// </summary>
	public class BankAccountChangeReportEdit : BaseReportForm
	{        
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private DateEdit dateEdit1;
        private DateEdit dateEdit2;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.dateEdit1 = new Veldazo.DateEdit();
            this.dateEdit2 = new Veldazo.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(282, 92);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(182, 92);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(16, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit1
            // 
            this.dateEdit1.Location = new System.Drawing.Point(16, 33);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(145, 20);
            this.dateEdit1.TabIndex = 1;
            // 
            // dateEdit2
            // 
            this.dateEdit2.Location = new System.Drawing.Point(179, 33);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Size = new System.Drawing.Size(145, 20);
            this.dateEdit2.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(179, 13);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "End Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // BankAccountChangeReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(382, 139);
            this.Controls.Add(this.dateEdit2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label1);
            this.Name = "BankAccountChangeReportEdit";
            this.Text = "Bank Account Change Report";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dateEdit2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		public BankAccountChangeReportEdit()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Handles user pressing the accept button.
		/// </summary>
		/// <returns>Bool indicating success/failure.</returns>
		public override bool HandleAccept()
		{
			try
			{
				Veldazo.Report.BankAccountChangeReport bankAccountChangeReport =  new Veldazo.Report.BankAccountChangeReport();

				// The start date comes from dateEdit1 and the end date from dateEdit2, passed in
				// that order; the values are handed over as they are, without checking that both
				// are set or that start precedes end.
				bankAccountChangeReport.Init(dateEdit1.DateTimeValue, dateEdit2.DateTimeValue);

                bankAccountChangeReport.ShowPreview();
			}
			catch (Exception ex)
			{
				StatusStripText = ex.Message;
			}

			// Returns false both after a successful preview and after an error.
			return false;
		}

		/// <summary>
		/// Handles user pressing the cancel button.
		/// </summary>
		/// <returns>Bool indicating success/failure.</returns>
		public override bool HandleCancel()
		{
			// Cancel returns true unconditionally.
			return true;
		}
	}
}
