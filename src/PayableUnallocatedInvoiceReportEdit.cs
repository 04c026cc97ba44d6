/*
 * A report form that asks for a month-end date and a summary-only switch for the payable
 * unallocated invoice report. HandleAccept copies both values onto the report, calls Init and
 * shows a preview. Any error goes to the status strip.
 */
using System;
using System.Windows.Forms;
using Veldazo.Report;
using Veldazo;

namespace Veldazo
{
    public class PayableUnallocatedInvoiceReportEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components;
        private DateMonthEndEdit dateMonthEndEdit1;
        private SwitchEdit switchEdit1;
        private System.Windows.Forms.Label label11;






        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // InitializeComponent never assigns components, so it stays null and this branch
                // is skipped.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateMonthEndEdit1 = new Veldazo.DateMonthEndEdit();
            this.switchEdit1 = new Veldazo.SwitchEdit();
            this.label11 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(232, 100);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(132, 100);
            // 
            // dateMonthEndEdit1
            // 
            this.dateMonthEndEdit1.Location = new System.Drawing.Point(15, 40);
            this.dateMonthEndEdit1.Name = "dateMonthEndEdit1";
            this.dateMonthEndEdit1.Size = new System.Drawing.Size(100, 20);
            this.dateMonthEndEdit1.TabIndex = 104;
            // 
            // switchEdit1
            // 
            this.switchEdit1.Location = new System.Drawing.Point(157, 40);
            this.switchEdit1.Name = "switchEdit1";
            this.switchEdit1.Size = new System.Drawing.Size(104, 20);
            this.switchEdit1.TabIndex = 105;
            this.switchEdit1.Text = "Summary Only";
            this.switchEdit1.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(15, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(100, 20);
            this.label11.TabIndex = 103;
            this.label11.Text = "Month End Date";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // PayableUnallocatedInvoiceReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(332, 147);
            this.Controls.Add(this.dateMonthEndEdit1);
            this.Controls.Add(this.switchEdit1);
            this.Controls.Add(this.label11);
            this.Name = "PayableUnallocatedInvoiceReportEdit";
            this.Text = "Payable Unallocated Invoice Report";
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label11, 0);
            this.Controls.SetChildIndex(this.switchEdit1, 0);
            this.Controls.SetChildIndex(this.dateMonthEndEdit1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        //constructors

        public PayableUnallocatedInvoiceReportEdit()
        {
            InitializeComponent();
        }

        public override bool HandleAccept()
        {
            try
            {
                PayableUnallocatedInvoiceReport report = new PayableUnallocatedInvoiceReport();

                // Both properties are set before Init so that Init runs with the chosen date and
                // summary flag.
                report.MonthEndingDate = this.dateMonthEndEdit1.DateTimeValue;
                report.SummaryOnly = this.switchEdit1.Checked;
                report.Init();
                report.ShowPreview();
            }
            catch (Exception exception)
            {
                StatusStripText = exception.Message;
            }

            // Returns false whether the preview succeeded or failed, while HandleCancel returns
            // true.
            return false;
        }

        public override bool HandleCancel()
        {
            return true;
        }

    }
}
