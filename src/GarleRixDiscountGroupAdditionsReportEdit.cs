/*
 * Asks for a start and end date and previews the GarleRix discount group additions report for that
 * range. HandleAccept checks that both dates are present, then hands them, together with a common
 * service, to the report's Init before showing the preview. Validation failures and report errors
 * both surface as status-strip text, and the form stays open because HandleAccept always returns
 * false.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Veldazo {
    public class GarleRixDiscountGroupAdditionsReportEdit : BaseReportForm
	{
        private System.Windows.Forms.Label label1;
		private DateEdit dateEdit_Start;
        private System.Windows.Forms.Label label2;
		private DateEdit dateEdit_End;

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region constructors

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.label1 = new System.Windows.Forms.Label();
            this.dateEdit_Start = new Veldazo.DateEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.dateEdit_End = new Veldazo.DateEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(271, 89);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(171, 89);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(26, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(121, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_Start
            // 
            this.dateEdit_Start.Location = new System.Drawing.Point(26, 38);
            this.dateEdit_Start.Name = "dateEdit_Start";
            this.dateEdit_Start.Size = new System.Drawing.Size(121, 20);
            this.dateEdit_Start.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(172, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(121, 19);
            this.label2.TabIndex = 2;
            this.label2.Text = "End Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateEdit_End
            // 
            this.dateEdit_End.Location = new System.Drawing.Point(172, 38);
            this.dateEdit_End.Name = "dateEdit_End";
            this.dateEdit_End.Size = new System.Drawing.Size(121, 20);
            this.dateEdit_End.TabIndex = 3;
            // 
            // GarleRixDiscountGroupAdditionsReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 136);
            this.Controls.Add(this.dateEdit_End);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateEdit_Start);
            this.Controls.Add(this.label1);
            this.Name = "GarleRixDiscountGroupAdditionsReportEdit";
            this.Text = "GarleRix Discount Group Additions Report";
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateEdit_Start, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.dateEdit_End, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion


        public GarleRixDiscountGroupAdditionsReportEdit()
        {
            InitializeComponent();
        }
        #endregion
		#region method overides

		public override bool HandleAccept()
        {
            try
            {
                // DateTime.MinValue is treated as an unentered date; focus moves to the empty
                // field before the throw, so the user lands on the field that still needs filling
                // in.
                if (dateEdit_Start.DateTimeValue == DateTime.MinValue)
                {
                    dateEdit_Start.Focus();
                    throw new Exception("The START Date must be entered");
                }
                // Only presence is checked; an end date earlier than the start date is passed
                // through unchanged.
                if (dateEdit_End.DateTimeValue == DateTime.MinValue)
                {
                    dateEdit_End.Focus();
                    throw new Exception("The END Date must be entered");
                }
                GarleRixDiscountGroupAdditionsReport rpt = new GarleRixDiscountGroupAdditionsReport();
                // This service comes from GarleRixFactory, not the Factory the other report
                // forms use, and is handed to the report.
                CommonService service = ClientApplicationManager.Instance.GarleRixFactory.GetCommonService() ;
                rpt.Init(dateEdit_Start.DateTimeValue, dateEdit_End.DateTimeValue, service);
                rpt.ShowPreview();
            }
            catch (Exception ex)
            {
                // Catches both validation exceptions above as well as any failure from the report
                // itself.
                StatusStripText = ex.Message ;
            }
            return false;
        }

		public override bool HandleCancel()
		{
			// Cancel is never refused on this form.
			return true;
		}

		#endregion


	}
}
