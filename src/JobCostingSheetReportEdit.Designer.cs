namespace Veldazo
{
    partial class JobCostingSheetReportEdit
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
            this.jobCostingLookup1 = new Veldazo.JobCostingLookup();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(267, 159);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(161, 159);
            // 
            // jobCostingLookup1
            // 
            this.jobCostingLookup1.IntValue = 0;
            this.jobCostingLookup1.Location = new System.Drawing.Point(12, 72);
            this.jobCostingLookup1.Name = "jobCostingLookup1";
            this.jobCostingLookup1.ReadOnly = false;
            this.jobCostingLookup1.Size = new System.Drawing.Size(311, 20);
            this.jobCostingLookup1.TabIndex = 103;
            this.jobCostingLookup1.Value = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 104;
            this.label1.Text = "Job Costing";
            // 
            // JobCostingSheetReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(379, 208);
            this.Controls.Add(this.jobCostingLookup1);
            this.Controls.Add(this.label1);
            this.Name = "JobCostingSheetReportEdit";
            this.Text = "Job Costing Sheet Report";
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.jobCostingLookup1, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private JobCostingLookup jobCostingLookup1;
        private System.Windows.Forms.Label label1;
    }
}
