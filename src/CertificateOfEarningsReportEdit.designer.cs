namespace Veldazo
{
    partial class CertificateOfEarningsReportEdit
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.staffLookup1 = new Veldazo.StaffLookup();
            this.label1 = new System.Windows.Forms.Label();
            this.dateRangeEdit1 = new Veldazo.DateRangeEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(320, 150);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(214, 150);
            // 
            // staffLookup1
            // 
            this.staffLookup1.IntValue = 0;
            this.staffLookup1.Location = new System.Drawing.Point(24, 35);
            this.staffLookup1.Name = "staffLookup1";
            this.staffLookup1.ReadOnly = false;
            this.staffLookup1.Size = new System.Drawing.Size(371, 20);
            this.staffLookup1.TabIndex = 1;
            this.staffLookup1.Value = 0;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(24, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(371, 20);
            this.label1.TabIndex = 0;
            this.label1.Text = "Staff";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // dateRangeEdit1
            // 
            this.dateRangeEdit1.Location = new System.Drawing.Point(24, 75);
            this.dateRangeEdit1.Name = "dateRangeEdit1";
            this.dateRangeEdit1.Size = new System.Drawing.Size(149, 60);
            this.dateRangeEdit1.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(24, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 20);
            this.label2.TabIndex = 2;
            this.label2.Text = "Date Range";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // CertificateOfEarningsReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 199);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateRangeEdit1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.staffLookup1);
            this.Name = "CertificateOfEarningsReportEdit";
            this.Text = "Certificate of Earnings Report";
            this.Controls.SetChildIndex(this.staffLookup1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.dateRangeEdit1, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Veldazo.StaffLookup staffLookup1;
        private System.Windows.Forms.Label label1;
        private Veldazo.DateRangeEdit dateRangeEdit1;
        private System.Windows.Forms.Label label2;
    }
}
