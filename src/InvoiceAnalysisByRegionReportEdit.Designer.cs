namespace Veldazo
{
    partial class InvoiceAnalysisByRegionReportEdit
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.label1 = new System.Windows.Forms.Label();
            this.dateMonthEndForCurrentMonth = new Veldazo.DateMonthEndEdit();
            this.switchEditUseFinanacialYear = new Veldazo.SwitchEdit();
            this.switchEdit_SundryOnly = new Veldazo.SwitchEdit();
            this.switchEdit_ExcludeSundry = new Veldazo.SwitchEdit();
            this.SuspendLayout();
            // 
            // button_Cancel
            // 
            this.button_Cancel.Location = new System.Drawing.Point(272, 172);
            // 
            // button_Accept
            // 
            this.button_Accept.Location = new System.Drawing.Point(165, 172);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(34, 36);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(122, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Current Month End Date";
            // 
            // dateMonthEndForCurrentMonth
            // 
            this.dateMonthEndForCurrentMonth.Location = new System.Drawing.Point(34, 55);
            this.dateMonthEndForCurrentMonth.Name = "dateMonthEndForCurrentMonth";
            this.dateMonthEndForCurrentMonth.Size = new System.Drawing.Size(164, 20);
            this.dateMonthEndForCurrentMonth.TabIndex = 1;
            // 
            // switchEditUseFinanacialYear
            // 
            this.switchEditUseFinanacialYear.AutoSize = true;
            this.switchEditUseFinanacialYear.Location = new System.Drawing.Point(83, 98);
            this.switchEditUseFinanacialYear.Name = "switchEditUseFinanacialYear";
            this.switchEditUseFinanacialYear.Size = new System.Drawing.Size(115, 17);
            this.switchEditUseFinanacialYear.TabIndex = 2;
            this.switchEditUseFinanacialYear.Text = "Use Financial Year";
            this.switchEditUseFinanacialYear.UseVisualStyleBackColor = true;
            // 
            // switchEdit_SundryOnly
            // 
            this.switchEdit_SundryOnly.AutoSize = true;
            this.switchEdit_SundryOnly.Location = new System.Drawing.Point(280, 98);
            this.switchEdit_SundryOnly.Name = "switchEdit_SundryOnly";
            this.switchEdit_SundryOnly.Size = new System.Drawing.Size(92, 17);
            this.switchEdit_SundryOnly.TabIndex = 3;
            this.switchEdit_SundryOnly.Text = "Sundry Only   ";
            this.switchEdit_SundryOnly.UseVisualStyleBackColor = true;
            // 
            // switchEdit_ExcludeSundry
            // 
            this.switchEdit_ExcludeSundry.AutoSize = true;
            this.switchEdit_ExcludeSundry.Location = new System.Drawing.Point(272, 121);
            this.switchEdit_ExcludeSundry.Name = "switchEdit_ExcludeSundry";
            this.switchEdit_ExcludeSundry.Size = new System.Drawing.Size(100, 17);
            this.switchEdit_ExcludeSundry.TabIndex = 4;
            this.switchEdit_ExcludeSundry.Text = "Exclude Sundry";
            this.switchEdit_ExcludeSundry.UseVisualStyleBackColor = true;
            // 
            // InvoiceAnalysisByRegionReportEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 221);
            this.Controls.Add(this.switchEdit_SundryOnly);
            this.Controls.Add(this.switchEdit_ExcludeSundry);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dateMonthEndForCurrentMonth);
            this.Controls.Add(this.switchEditUseFinanacialYear);
            this.Name = "InvoiceAnalysisByRegionReportEdit";
            this.Text = "Invoice Analysis By Region Report";
            this.Controls.SetChildIndex(this.button_Cancel, 0);
            this.Controls.SetChildIndex(this.button_Accept, 0);
            this.Controls.SetChildIndex(this.switchEditUseFinanacialYear, 0);
            this.Controls.SetChildIndex(this.dateMonthEndForCurrentMonth, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.switchEdit_ExcludeSundry, 0);
            this.Controls.SetChildIndex(this.switchEdit_SundryOnly, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label1;
        private DateMonthEndEdit dateMonthEndForCurrentMonth;
        private SwitchEdit switchEditUseFinanacialYear;
        private SwitchEdit switchEdit_SundryOnly;
        private SwitchEdit switchEdit_ExcludeSundry;
    }
}
