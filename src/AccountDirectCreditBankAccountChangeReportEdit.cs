/*
 * Collects a start and end date and, on accept, builds the bank account change report for that
 * range and shows its preview. The form then stays open so the dates can be changed and the report
 * run again. Any error becomes status strip text instead of closing the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Veldazo.Portal;
using Veldazo.Report;

namespace Veldazo
{
    public class AccountDirectCreditBankAccountChangeReportEdit : BaseReportForm
    {
        private System.ComponentModel.IContainer components;
        private DateEdit dateEdit2;
        private System.Windows.Forms.Label label2;
        private DateEdit dateEdit1;
        private System.Windows.Forms.Label label1;

        public AccountDirectCreditBankAccountChangeReportEdit()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        public override bool HandleAccept()
        {
            try
            {
                AccountDirectCreditBankAccountChangeReport report = new AccountDirectCreditBankAccountChangeReport();
                // dateEdit1 sits under the "Start Date" label and dateEdit2 under "End Date", so
                // the range goes to Init as start first, then end.
                report.Init(dateEdit1.DateTimeValue, dateEdit2.DateTimeValue);
                report.ShowPreview();
            }
            catch (Exception e)
            {
                // A failure in Init or the preview only sets status text. Control still reaches
                // the return below, so the user can correct the dates and retry.
                StatusStripText = e.Message;
            }
            
            // this dialogbox stays up in cache becasue actual editing we can stay on the form.  (should only be read only vars on form)
            return false;
        }

        public override bool HandleCancel()
        {
                // Returns true every time, unlike HandleAccept, which returns false.
                return(true);
        }

        protected override void Dispose(bool disposing)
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

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dateEdit2 = new DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.dateEdit1 = new DateEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(328, 100);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(210, 100);
            // 
            // dateEdit2
            // 
            this.dateEdit2.Location = new System.Drawing.Point(184, 38);
            this.dateEdit2.Name = "dateEdit2";
            this.dateEdit2.Size = new System.Drawing.Size(145, 20);
            this.dateEdit2.TabIndex = 106;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(184, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 20);
            this.label2.TabIndex = 105;
            this.label2.Text = "End Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit1
            // 
            this.dateEdit1.Location = new System.Drawing.Point(21, 38);
            this.dateEdit1.Name = "dateEdit1";
            this.dateEdit1.Size = new System.Drawing.Size(145, 20);
            this.dateEdit1.TabIndex = 104;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(21, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 20);
            this.label1.TabIndex = 103;
            this.label1.Text = "Start Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // AccountDirectCreditBankAccountChangeReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(440, 149);
            this.Controls.Add(this.dateEdit2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateEdit1);
            this.Controls.Add(this.label1);
            this.Name = "AccountDirectCreditBankAccountChangeReportEdit";
            this.Text = "Account Direct Credit Bank Acount Change Report";
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateEdit1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dateEdit2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
